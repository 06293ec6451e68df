using UnityEngine;

public class ButtonRotation : MonoBehaviour {
	public float rotationValue=-20;
	public float time=.5f;
	// Use this for initialization
	void Start () {
		// Starts tilted by the opposite angle, e.g. +20 for -20, so the ping-pong swings across
		// the full span between the two.
		gameObject.transform.Rotate (new Vector3 (0, 0, -rotationValue));
		iTween.RotateTo (gameObject, iTween.Hash ("z",rotationValue, "time",time, "looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {

	}
}

/*
 * Runs the closing scene: plays the FinalSound audio at start, goes back one build index when
 * Escape is held, and offers handlers to load scene 0 or 1, open a store page, or place masks.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}

	public void AddMask(float x,float y)
	{
		Debug.Log("Rect Start");
		// Only points strictly inside x (-2.76, 2.76) and y (-1.75, 0.4) get a DepthMask copy; for
		// example (1.0, -0.5) qualifies while (3.0, 0.0) does not.
		if(x < 2.76f && x > -2.76f && y < 0.4f && y > -1.75f)
		{
			Instantiate(GameObject.Find("DepthMask"), new Vector3(x,y,0.0f), Quaternion.identity);
			Debug.Log("In To The Rect Start");
		}
		Debug.Log("Rect End");
	}

	private void Home()
	{
		Application.LoadLevel(0);
	}

	private void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.calderia.pasta.maker");
	}

	private void Replay()
	{
		Application.LoadLevel(1);
	}
}

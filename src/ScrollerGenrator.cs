using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollerGenrator : MonoBehaviour {
	public Sprite[] ItemSprite;
	public GameObject preFabItem;
	// Use this for initialization
	void Start () {
		// Each pass overwrites the same sprite, so only the last entry of ItemSprite stays
		// visible.
		for (int i = 0; i < ItemSprite.Length; i++) {
			gameObject.GetComponent<Image> ().sprite = ItemSprite [i];
		}
	}
	void ClickActivity(int num)
	{
		print (num);
	}
}

/*
 * Puts ItemSprite[i] on child i's Image at start, so the object needs at least as many children as
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollerGenrator : MonoBehaviour {
	public Sprite[] ItemSprite;
	public GameObject preFabItem;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < ItemSprite.Length; i++) {
			transform.GetChild (i).GetComponent<Image> ().sprite = ItemSprite [i];
		}
	}
	void ClickActivity(int num)
	{
		print (num);
	}
}

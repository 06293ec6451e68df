using UnityEngine;

/// <summary>
/// Added to EatGround by Scene5.EatButton; each tap on it takes a bite where it lands.
/// </summary>
public class EatScript : MonoBehaviour {
	void OnMouseDown () {
		Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		FindObjectOfType<FinalScene>().AddMask(mousePos.x, mousePos.y);
	}
}

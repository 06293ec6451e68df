/*
 * Runs a selection screen shared by two scenes. In the scene named Scene2 the choice goes to
 * GameManager.CottonSelect, and in any other scene to MechineSelect. Start zooms the tk2d camera
 * in, then shows and enables the scroller. CottonSelection marks the chosen item with a single
 * tick and slides the navigation buttons in. NextScene shows the chosen sprite on CottonCandy,
 * animates it and loads the next build index.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene2 : MonoBehaviour {


	public GameObject Scroller;
	public GameObject Text;
	public GameObject tick;
	public GameObject NextBtn;
	public GameObject BackBtn;
	public Sprite[] CottonCandy;
	public GameObject BlackOut;

	private GameObject tickInstance;

	// Use this for initialization
	IEnumerator Start () {
		SoundManager.PlayMusic("MainMusic1");
		Scroller.SetActive(false);
		BlackOut.SetActive(false);
		// ZoomFactor falls from 2.0 to 1.0 in 0.005 steps, which is 200 iterations of at least one
		// frame each.
		float i =2.0f;
		while(i>1.0f)
		{
			Camera.main.GetComponent<tk2dCamera>().ZoomFactor = i;
			yield return new WaitForSeconds(0.001f);
			i-=0.005f;
		}
		yield return new WaitForSeconds(0.3f);
		Scroller.SetActive(true);
		yield return new WaitForSeconds(3.0f);
		Scroller.GetComponent<ScrollRect>().enabled = true;
		Text.SetActive(true);
		Text.transform.DOScale(1.1f,1.0f).SetLoops(-1,LoopType.Yoyo);
	}

	// Update is called once per frame
	void Update () {
	}

	public void CottonSelection(int select)
	{
		// Selections are 1-based because NextScene indexes the CottonCandy array with the value
		// minus one. For example, select 3 shows element 2.
		if(SceneManager.GetActiveScene().name == "Scene2")
		{
			GameManager.Instance.CottonSelect = select;
		}
		else
		{
			GameManager.Instance.MechineSelect = select;
		}
		// Only one tick exists at a time. Any previous tick is destroyed, and the new one is
		// parented under the object named Candy plus the number, for example Candy3.
		if(tickInstance == null)
		{
			tickInstance = Instantiate(tick);
			tickInstance.transform.SetParent(GameObject.Find("Candy"+select).transform);
			// Setting scale and position after SetParent keeps the tick at unit size, centred on
			// its new parent.
			tickInstance.GetComponent<RectTransform>().localScale = Vector2.one;
			tickInstance.GetComponent<RectTransform>().localPosition = Vector2.zero;
		}
		else
		{
			Destroy(tickInstance);
			tickInstance = Instantiate(tick);
			tickInstance.transform.SetParent(GameObject.Find("Candy"+select).transform);
			tickInstance.GetComponent<RectTransform>().localScale = Vector2.one;
			tickInstance.GetComponent<RectTransform>().localPosition = Vector2.zero;
		}

		NextBtn.transform.DOLocalMoveX(2.75f,1.0f);
		BackBtn.transform.DOLocalMoveX(-2.75f,1.0f);
		SoundManager.PlaySfx("best choice");
	}

	private void NextScene()
	{
		Scroller.SetActive(false);
		BlackOut.SetActive(true);
		Text.SetActive(false);
		if(SceneManager.GetActiveScene().name == "Scene2")
		{
			GameObject.Find("CottonCandy").GetComponent<SpriteRenderer>().sprite = CottonCandy[GameManager.Instance.CottonSelect-1];
		}
		else
		{
			GameObject.Find("CottonCandy").GetComponent<SpriteRenderer>().sprite = CottonCandy[GameManager.Instance.MechineSelect-1];
		}
		GameObject.Find("CottonCandy").transform.DOLocalJump(new Vector2(0,-1.0f),1.0f,5,2.0f).SetDelay(1.0f);
		// Both tweens wait one second. LoadScene fires when the one-second shake ends, so the
		// two-second jump is still running when the next scene loads.
		GameObject.Find("CottonCandy").transform.DOShakeRotation(1.0f,new Vector3(0.0f,0.0f,35.0f),5,10.0f).SetDelay(1.0f).OnComplete(LoadScene);
		// The buttons slide back out to x ±12.75, reversing the ±2.75 slide in CottonSelection.
		NextBtn.transform.DOLocalMoveX(12.75f,1.0f);
		BackBtn.transform.DOLocalMoveX(-12.75f,1.0f);
	}

	private void LoadScene()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
		SoundManager.PlaySfx("Button");
	}
}

using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

public class Scene5 : MonoBehaviour {
	public Sprite[] Candies;
	public Sprite[] Fruits;
	public Sprite[] Sticks;
	public Sprite[] Jellies;
	public Sprite[] Pestries;
	public Sprite[] CupCake;
	public Sprite[] Emoji;
	public Sprite[] Toys;

	public GameObject prefab;
	public GameObject topnigSet;
	public GameObject FruitsChild;
	public GameObject JellyChildChild;
	public GameObject StickChild;
	public GameObject CupCake1;
	public GameObject Pestries1;
	public GameObject Emoji1;
	public GameObject Toys1;
	public GameObject[] ChildsBar;
	public GameObject[] ChildsBar2;
	public GameObject NextBtn;
	public GameObject MainBar1;
	public GameObject MainBar2;


	void Start () {
		for(int i=0;i<Fruits.Length;i++){
			if (Fruits [i] != null) {
				FruitsChild.transform.GetChild (i).GetComponent<Image> ().sprite = Fruits [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		for(int i=0;i<Jellies.Length;i++){
			if (Jellies [i] != null) {
				JellyChildChild.transform.GetChild (i).GetComponent<Image> ().sprite = Jellies [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		for(int i=0;i<Sticks.Length;i++){
			if (Sticks [i] != null) {
				StickChild.transform.GetChild (i).GetComponent<Image> ().sprite = Sticks [i];
			} else {
				Debug.Log ("array is empty");
			}
		}

		for(int i=0;i<CupCake.Length;i++){
			if (CupCake [i] != null) {
				CupCake1.transform.GetChild (i).GetComponent<Image> ().sprite = CupCake [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		for(int i=0;i<Pestries.Length;i++){
			if (Pestries [i] != null) {
				Pestries1.transform.GetChild (i).GetComponent<Image> ().sprite = Pestries [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		for(int i=0;i<Emoji.Length;i++){
			if (Emoji [i] != null) {
				Emoji1.transform.GetChild (i).GetComponent<Image> ().sprite = Emoji [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		for(int i=0;i<Toys.Length;i++){
			if (Toys [i] != null) {
				Toys1.transform.GetChild (i).GetComponent<Image> ().sprite = Toys [i];
			} else {
				Debug.Log ("array is empty");
			}
		}
		ChildsBar [0].SetActive (false);
		ChildsBar [1].SetActive (false);
		ChildsBar [2].SetActive (false);
		ChildsBar [3].SetActive (false);
		ChildsBar2 [0].SetActive (false);
		ChildsBar2 [1].SetActive (false);
		ChildsBar2 [2].SetActive (false);
		ChildsBar2 [3].SetActive (false);
		MainBar1.SetActive (true);
		MainBar2.SetActive (false);
		ADScript.Instance.ShowChartbost ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void NextBtnChangePanel(){
		for(int i=0;i<ChildsBar.Length;i++){
			ChildsBar [i].SetActive (false);
		}
		MainBar2.SetActive (true);
		MainBar1.SetActive (false);
		NextBtn.GetComponent<tk2dButton> ().ActionUp = "FinalBtn";
		NextBtn.transform.DOLocalMoveX (12.75f, 1);
		SoundManager.PlaySfx ("Button");
	}
	void FinalBtn(){
		for(int i=0;i<ChildsBar2.Length;i++){
			ChildsBar2 [i].SetActive (false);
		}
		MainBar2.SetActive (false);
		MainBar1.SetActive (false);
		NextBtn.transform.DOLocalMoveX (12.75f, 1);
		for (int i = 0; i < topnigSet.transform.childCount; i++) {
			Destroy (topnigSet.transform.GetChild (i).gameObject.GetComponent<Drag> ());
			Destroy (topnigSet.transform.GetChild (i).gameObject.GetComponent<BoxCollider>());


		}
		GameObject.Find ("EatBtn").transform.DOLocalMoveX (-2.5f, .5f);
		GameObject.Find ("SnapBtn").transform.DOLocalMoveX (-2.5f, .5f);
		SoundManager.PlaySfx ("wow");
		ADScript.Instance.ShowIntestitial ();
	}
	void EatButton(){
		GameObject.Find ("EatText").transform.DOScale (1, 1f).SetDelay (1).SetEase (Ease.OutExpo);
		GameObject.Find ("EatText").transform.DOScale (0, 1f).SetDelay (5).SetEase (Ease.OutExpo);
		GameObject.Find ("EatBtn").transform.DOLocalMoveX (-12.5f, .5f);
		GameObject.Find ("SnapBtn").transform.DOLocalMoveX (-12.5f, .5f);
		GameObject.Find ("EatGround").AddComponent<EatScript> ();
		StartCoroutine (CallBTn ());

	}
	IEnumerator CallBTn(){
		yield return new WaitForSeconds (4f);
		GameObject.Find ("Home").transform.DOLocalMove (new Vector3 (-2f,3.75f,0),1f).SetDelay(1f).SetEase(Ease.OutBack);
		GameObject.Find ("Replay").transform.DOLocalMove (new Vector3 (0f,3.75f,0),1f).SetDelay(1f).SetEase(Ease.OutBack);
		GameObject.Find ("Rate").transform.DOLocalMove (new Vector3 (2f,3.75f,0),1f).SetDelay(.5f).SetEase(Ease.OutBack);

	}

	public void MainBtns(int num){
		for(int i=0;i<ChildsBar.Length;i++){
			ChildsBar [i].SetActive (false);
		}
		ChildsBar [num - 1].SetActive (true);
		SoundManager.PlaySfx ("Button");
	}
	public void MainBtns2(int num){
		for(int i=0;i<ChildsBar2.Length;i++){
			ChildsBar2 [i].SetActive (false);
		}
		ChildsBar2 [num - 1].SetActive (true);
		SoundManager.PlaySfx ("Button");
	}
	public void MiniMethod1(int num){
		GameObject.Find ("Stick").GetComponent<SpriteRenderer> ().sprite = Sticks [num - 1];
		NextBtn.transform.DOLocalMoveX (2.75f, 1);
		SoundManager.PlaySfx ("PlayBtn");
	}
	public void MiniMethod2(int num){
		Vector2 rayPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		GameObject candyprefab = Instantiate (prefab,rayPos,Quaternion.identity); 
		candyprefab.transform.DOLocalJump (new Vector3 (UnityEngine.Random.Range (0, 3), UnityEngine.Random.Range (-1, 3), 0), 2, 1, 1);
		candyprefab.GetComponent<SpriteRenderer>().sprite=Jellies[num-1];
		candyprefab.transform.SetParent (topnigSet.transform);
		SoundManager.PlaySfx ("PlayBtn");
	}
	public void MiniMethod3(int num){
		Vector2 rayPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		GameObject candyprefab = Instantiate (prefab,rayPos,Quaternion.identity); 
		candyprefab.transform.DOLocalJump (new Vector3 (UnityEngine.Random.Range (0, 3), UnityEngine.Random.Range (-1, 3), 0), 2, 1, 1);
		candyprefab.GetComponent<SpriteRenderer>().sprite=Fruits[num-1];
		candyprefab.transform.SetParent (topnigSet.transform);
		SoundManager.PlaySfx ("PlayBtn");
	}
	public void MiniMethod4(int num){
		Vector2 rayPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		GameObject candyprefab = Instantiate (prefab,rayPos,Quaternion.identity); 
		candyprefab.transform.DOLocalJump (new Vector3 (UnityEngine.Random.Range (0, 3), UnityEngine.Random.Range (-1, 3), 0), 2, 1, 1);
		candyprefab.GetComponent<SpriteRenderer>().sprite=Candies[num-1];
		candyprefab.transform.SetParent (topnigSet.transform);
		SoundManager.PlaySfx ("PlayBtn");
	}
	public void Mini2Method1(int num){
		GameObject.Find ("Cupcake").transform.DOScale (1,.3f);
		GameObject.Find ("Cupcake").GetComponent<SpriteRenderer> ().sprite = CupCake [num - 1];
		NextBtn.transform.DOLocalMoveX (2.75f, 1);
		SoundManager.PlaySfx ("PlayBtn");
	}
	public void Mini2Method2(int num){
		Vector2 rayPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		GameObject.Find ("Plate").transform.DOLocalMoveX (-1.73f, .5f);
		GameObject candyprefab = Instantiate (prefab,rayPos,Quaternion.identity); 
		candyprefab.transform.DOLocalJump (new Vector3 (UnityEngine.Random.Range (-2.2f, -1.5f), UnityEngine.Random.Range (-3.1f, -2.7f), 0), 2, 1, 1);
		candyprefab.GetComponent<SpriteRenderer>().sprite=Pestries[num-1];
		candyprefab.transform.SetParent (topnigSet.transform);
		SoundManager.PlaySfx ("PlayBtn");


	}
	public void Mini2Method3(int num){
		GameObject.Find ("Emoji").transform.DOScale (1,.3f);
		GameObject.Find ("Emoji").GetComponent<SpriteRenderer> ().sprite = Emoji [num - 1];
		SoundManager.PlaySfx ("PlayBtn");
		NextBtn.transform.DOLocalMoveX (2.75f, 1);
	}
	public void Mini2Method4(int num){
		GameObject.Find ("Toys").transform.DOScale (1,.3f);
		GameObject.Find ("Toys").GetComponent<SpriteRenderer> ().sprite = Toys [num - 1];
		NextBtn.transform.DOLocalMoveX (2.75f, 1);
		SoundManager.PlaySfx ("PlayBtn");
	}
	void HomeBtn(){
		SceneManager.LoadScene (0);
		SceneManager.LoadScene (0);

		SoundManager.PlaySfx ("Button");
	}
	void RateBtn(){
		#if UNITY_EDITOR||UNITY_ANDROID
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);

		#endif

		SoundManager.PlaySfx ("Button");
	}
	void ReplayBtn(){
		SceneManager.LoadScene (1);
		SoundManager.PlaySfx ("Button");
	}


}

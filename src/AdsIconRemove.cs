/*
 * Hides ad icons once their interstitial has been shown. A click stores the icon's number in
 * GameManager and shows an AdMob interstitial. The opened event sets a PlayerPrefs key to 2, and
 * the closed event turns that 2 into 3 and hides every icon whose key is 3. Each key joins the
 * "Value" prefix, IconNumber and the 1-based click number, so each icon group keeps its own state
 * across sessions.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
using UnityEngine.SceneManagement;
using admob;
public class AdsIconRemove : MonoBehaviour {
	public string IconNumber;
	public GameObject[] AdsICon;
	string name;

	// Use this for initialization
	void Start () {
		IconRemove ();
		name = gameObject.name;
	}

	public void ShowAds(int num){
		Debug.Log ("Ads Icon Click the number is "+IconNumber+num);
		GameManager.Instance.AdClickValue = num;
		// Removed first, so repeated clicks leave one handler; it goes again when the ad closes or
		// this object is destroyed, so it answers only the ad this click showed.
		admob.Admob.Instance().interstitialEventHandler -= onInterstitialEvent ;
		admob.Admob.Instance().interstitialEventHandler += onInterstitialEvent ;  
		admob.Admob.Instance().showInterstitial();
	}


	void onInterstitialEvent( string eventName ,string msg ) {

		if (eventName == admob.AdmobEvent.onAdOpened)
		{

			PlayerPrefs.SetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue, 2);

		}
		else if (eventName == AdmobEvent.onAdClosed)
		{
			admob.Admob.Instance().interstitialEventHandler -= onInterstitialEvent ;
			Debug.Log ("Ads Icon Click close  "+IconNumber+GameManager.Instance.AdClickValue);
			ObjectOffCall ();


		}

	}

	void OnDestroy(){
		admob.Admob.Instance().interstitialEventHandler -= onInterstitialEvent ;
	}

	IEnumerator ObjectOff(){
			PlayerPrefs.SetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue, 2);
			if (PlayerPrefs.GetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue) == 2) {
				PlayerPrefs.SetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue, 3);

			Debug.Log ("Value " +IconNumber+ GameManager.Instance.AdClickValue + "  is " + PlayerPrefs.GetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue));
			Debug.Log ("Game obect Name is " + gameObject.name);
			yield return new WaitForSeconds (1);
				DestroyObject (gameObject);

			}
		
	
	}

	public void ObjectOffCall(){
		Debug.Log ("Objec off call is calling correctly");
		// Only a key left at 2 by the opened event moves on to 3, so a close without an open hides
		// nothing.
		if (PlayerPrefs.GetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue) == 2) {
			PlayerPrefs.SetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue, 3);
			Debug.Log ("Value " +IconNumber+ GameManager.Instance.AdClickValue + "  is " + PlayerPrefs.GetInt ("Value"+IconNumber + GameManager.Instance.AdClickValue));
			IconRemove ();
		}

	}

	/// <summary>
	/// Icon numbers are 1-based, so key i maps to AdsICon[i-1]; with IconNumber "A" and three icons
	/// the loop reads ValueA1, ValueA2 and ValueA3.
	/// </summary>
	void IconRemove(){
		for(int i=1;i<=AdsICon.Length;i++){
			if (PlayerPrefs.GetInt ("Value"+IconNumber + i) == 3) {
				AdsICon [i-1].SetActive (false);
				Debug.Log ("icon remove  correctly "+IconNumber+GameManager.Instance.AdClickValue);
}
		}
	}


}

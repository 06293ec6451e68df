/*
 * Wraps the AdMob and Chartboost plugins for the game. Start registers the AdMob event handlers,
 * sets up both networks, preloads interstitials and shows the bottom banner. The scene scripts
 * then call the Show methods through Instance. Interstitials and rewarded videos are shown only if
 * ready; otherwise the call starts a load, and the close events reload them so the next request
 * can find one ready. The object survives scene loads, so its handlers stay registered across
 * scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using ChartboostSDK;

public class ADScript : MonoBehaviour {
	public string BannerID;
	public string IntestitialID;
	public string RewardedVideoID;
	public string BannerIDIOS;
	public string IntestitialIDIOS;
	public string Android_CB_App_ID;
	public string Android_CB_App_Sign;
	public string IOS_CB_App_ID;
	public string IOS_CB_App_Sign;
	public bool _istestMode;
	private static ADScript instance=null;

	/// <summary>
	/// The scene's ADScript once it has started; before that, new gives one with no GameObject.
	/// </summary>
	public static ADScript Instance{ get { if (instance == null) { instance = new ADScript(); } return instance; } }
	Admob ad;
	ADScript() {}
	void Start () {
		instance = this;
		DontDestroyOnLoad (gameObject);
		Admob.Instance().bannerEventHandler += onBannerEvent ;  
		Admob.Instance().interstitialEventHandler += onInterstitialEvent ;  
		Admob.Instance().rewardedVideoEventHandler += onRewardedVideoEvent ;
		Admob.Instance().setForChildren(true);
		Admob.Instance().setTesting(_istestMode);
		ad = Admob.Instance();
		ad.setForChildren(true);
		ad.setTesting(_istestMode);
		// initAdmob takes only the banner and interstitial IDs; the rewarded video ID is passed
		// each time a video is loaded.
		ad.initAdmob( BannerID ,  IntestitialID );
		ChartBoostINit ();
		ChartboostLoad ();
		loadInterstitial ();
		Chartboost.setMediation (CBMediation.AdMob, "1.0");
		ShowBanner ();
		ShowIntestitial ();
	}

	public void ChartboostLoad(){
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public void ShowChartbost(){
		Chartboost.showInterstitial (CBLocation.Default);
	}
	void ChartBoostINit(){
		Chartboost.CreateWithAppId (Android_CB_App_ID, Android_CB_App_Sign);
	}

	/// <summary>
	/// When no interstitial is ready, this call only starts a load and shows nothing, so a later
	/// call is needed to show it.
	/// </summary>
	public void ShowIntestitial(){
		if (ad.isInterstitialReady())
		{
			ad.showInterstitial();
		}
		else
		{
			loadInterstitial();
		}
	}

	public void ShowRewardedVideo(){
		if (ad.isRewardedVideoReady()) {
			ad.showRewardedVideo();
		} else {
			ad.loadRewardedVideo(RewardedVideoID);
		}
	}

	public void ShowBanner(){
		Admob.Instance().showBannerRelative( AdSize.SmartBanner, AdPosition.BOTTOM_CENTER, 0 ); 
	}
	public void RemoveBanner(){
		ad.removeBanner ();
	}
	public void loadInterstitial() {
		if (!Admob.Instance().isInterstitialReady()) {
			Admob.Instance().loadInterstitial();
		}
	}

	//	Interstitial events

	void onInterstitialEvent( string eventName ,string msg ) { 

		// Reloading on close keeps an interstitial cached for the next ShowIntestitial call.
		if (eventName == AdmobEvent.onAdClosed)
		{
			Admob.Instance().loadInterstitial(); 
		}
	}  

	void onBannerEvent( string eventName, string msg ){ 

	}   
	// rewarded video events
	void onRewardedVideoEvent( string eventName ,string msg ) { 
		if (eventName == AdmobEvent.onAdClosed)
		{
			Admob.Instance().loadRewardedVideo( RewardedVideoID ); 
		}
		Debug.Log("handler onRewardedVideoEvent---"+ eventName + "   "  + msg );
	} 
	public void Policy(){
		Application.OpenURL ("https://lanrenix.wordpress.com/privcy-policy/");
	}
}

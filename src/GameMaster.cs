/*
 * Keeps one object alive across scene loads and drives boot-time setup, ad display, saved
 * settings, music, scene transitions and social sharing. Awake reads and increments the boot
 * counters from PlayerPrefs and activates Play Games. Start then saves those counters, loads the
 * stored settings, requests the AdMob ads, and either shows a splash and moves to the main menu or
 * waits for the promo panel to be skipped. Interstitials are tried on AdMob first and fall back to
 * Chartboost, whose static events are hooked in OnEnable and unhooked in OnDisable. Scene changes
 * run as coroutines that fade, wait and then load, which relies on this object living on after the
 * load.
 */
using UnityEngine;
using GooglePlayGames;
using System.Collections;
using System;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Cloud.Analytics;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class GameMaster : MonoBehaviour {

	public GameObject noPromo;
	public GameObject timPromo;
	/// <summary>
	/// When true, Start shows timPromo and waits for SkipPromo; when false it shows noPromo and
	/// moves to the main menu on its own.
	/// </summary>
	public bool doPromo;

	const string AppId = "YOUR_FACEBOOK_APP_ID";
	const string ShareURL = "http://www.facebook.com/dialog/feed";
	const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	const string TWEET_LANGUAGE = "en"; 

	public int levelToLoad;
	public static int nrBootUps;
	public int levelsPlayed;
	/// <summary>
	/// Set only by CheckPromo, which makes it false in a single case.
	/// </summary>
	public bool canPromo;

	/// <summary>
	/// Stored as 0 or 1 under the Easy key and flipped by EasyOn.
	/// </summary>
	public static int easyMode;

	public bool doLogin;
	public bool justReloaded;

	public bool canRate;
	public bool gpsLoggedIn;
	/// <summary>
	/// Loaded from GPSLog, which GPSLogin writes as 0 after a successful sign-in and 1 after a
	/// failed one; a missing key also reads as 0.
	/// </summary>
	public static int doLogGps;

	/// <summary>
	/// Counts stage starts since the last interstitial counted here: ToNextStage and ToStage add
	/// one, the interstitial paths reset it to 0, and each change is written to CBStatic.
	/// </summary>
	public int cb_intCounter;
	public int cb_vidCounter;
	/// <summary>
	/// CheckPromo compares cb_vidCounter against this threshold; Start sets it back to 3 whatever
	/// the Inspector holds.
	/// </summary>
	public int vidAfterThis=3;

	public AudioClip menuMusic;
	public AudioClip gameMusic1;
	public AudioClip gameMusic2;
	public AudioClip gameMusic3;
	/// <summary>
	/// Selects the clip ChangeMusic plays: 0 is the menu track and 1 to 3 the matching game track.
	/// </summary>
	public int songToPlay;

	public static bool stateSound;
	public static bool stateMusic;
	public static int isSoundOn;
	/// <summary>
	/// Here 0 means on: PlaySound plays only when isSoundOn is 0, and Update mutes the music source
	/// when isMusicOn is 1.
	/// </summary>
	public static int isMusicOn;

	public static int controlType;
	public static float lookSensi;
	public static int clickedRate;
	public static int videoAdCounter;

	public static int interAdCounter;

	public static int totalStars;

	public AudioClip butSound;

	public static int currentJewels;

	public int currentLevel;
	public static bool justBooted;


	/// <summary>
	/// 0 is medium, 1 low and 2 high, as applied by Gmed, Glow and Ghigh.
	/// </summary>
	public static int gfxQual;
	public static int shadowsOn;

	public Color skyColor;
	public Color darkColor;

	public bool blackSky;
	/// <summary>
	/// Launch count kept under TmpBoots; a value of 1 marks the first launch, when Start writes the
	/// default look sensitivity.
	/// </summary>
	public int tmpBoots;

	private InterstitialAd interstitial;
	private BannerView bannerView;

	void Awake()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first launch yields 1 after the
		// increment.
		tmpBoots = PlayerPrefs.GetInt ("TmpBoots");
		tmpBoots++;

		doLogGps = PlayerPrefs.GetInt ("GPSLog");
		doLogin = true;

		// Keeps this object, its AudioSource and its running coroutines alive when a new scene
		// loads, so the Go coroutines can still run their steps after LoadLevel.
		DontDestroyOnLoad (transform.gameObject);
		nrBootUps = PlayerPrefs.GetInt ("BootUps");
		nrBootUps++;

			// Activate makes Play Games the active Social platform, so Social.localUser in
			// GPSLogin signs in through it.
			PlayGamesPlatform.DebugLogEnabled = true;
			PlayGamesPlatform.Activate ();

		// Caching this early gives CB_Static and CB_StaticStart a chance of finding a ready ad at
		// the Quests location.
		Chartboost.cacheInterstitial(CBLocation.Quests);
	}
		
	void Start()
	{
		// Saves the count incremented in Awake; both boot counters are read there before they are
		// written here, so Awake must run first.
		PlayerPrefs.SetInt ("TmpBoots", tmpBoots);
		justBooted = true;

		controlType = PlayerPrefs.GetInt ("CtrlT");

		// Example: on the first launch TmpBoots reads 0 and Awake makes it 1, so sensitivity
		// becomes 100 and is saved; later launches read the saved float.
		if (tmpBoots == 1) {
			lookSensi = 100f;
			PlayerPrefs.SetFloat ("Sensi", lookSensi);
		} else {
			lookSensi = PlayerPrefs.GetFloat ("Sensi");
		}
		gfxQual = PlayerPrefs.GetInt ("GFXQ");
		shadowsOn = PlayerPrefs.GetInt ("Shadow");
		easyMode = PlayerPrefs.GetInt ("Easy");
		clickedRate=PlayerPrefs.GetInt("CRate");

		cb_intCounter = PlayerPrefs.GetInt ("CBStatic");
		cb_vidCounter = PlayerPrefs.GetInt ("CBVideo");
		vidAfterThis = 3;

		PlayerPrefs.SetInt ("BootUps", nrBootUps);
		isSoundOn = PlayerPrefs.GetInt ("SoundOn");
		isMusicOn = PlayerPrefs.GetInt ("MusicOn");

		// Uses nrBootUps as already incremented in Awake: the first launch gives 1, so the boot
		// test alone does not set canRate yet.
		CheckRate ();

		// The ads are created here, so ShowBanner, HideBanner and the interstitial methods may
		// only be called after Start has run.
		RequestInterstitial ();
		RequestBanner ();

		if (!doPromo) {
			noPromo.SetActive (true);
			
			// GoMain waits 0.8 s plus this delay, so the splash stays up for 3.0 s before the main
			// menu loads.
			StartCoroutine (GoMain (2.2f));

		} else {
			timPromo.SetActive (true);
		}


		// A missing GFXQ key reads as 0, so a first launch applies the medium preset.
		if (gfxQual == 0) {
			Gmed ();
		}

		if (gfxQual == 1) {
			Glow ();
		}

		if (gfxQual == 2) {
			Ghigh ();
		}
	}

	private void RequestBanner()
	{
		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		// The SmartBanner size spans the screen width, and the banner is anchored to the bottom
		// edge.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		// The previous ad is destroyed before the reference is replaced so that its native
		// resources are released; on the first call the field is still null.
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		// A new InterstitialAd is made for each request because each instance is shown at most
		// once.
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	public void ShowBanner()
	{
		bannerView.Show ();
	}

	public void HideBanner()
	{
		bannerView.Hide ();
	}

	public void ShowAdmobInterstitial()
	{
		// AdMob is tried first and Chartboost is the fallback; a fresh AdMob request is made on
		// both paths so the next call has a chance of a loaded ad.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			// Resetting and saving the counter restarts the count of stage starts since an ad was
			// shown.
			cb_intCounter = 0;
			PlayerPrefs.SetInt ("CBStatic", cb_intCounter);
			RequestInterstitial ();
		} else {
			CB_Static ();
			RequestInterstitial ();
		}
	}

	public void StaticReload()
	{
		// Same AdMob-then-Chartboost order as ShowAdmobInterstitial, but cb_intCounter is left as
		// it is.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		} else {
			CB_StaticStart ();
			RequestInterstitial ();
		}
	}

	public void CB_Static()
	{
		// Shows only an ad already cached at Quests; when none is ready nothing appears and the
		// counter keeps its value.
		if (Chartboost.hasInterstitial (CBLocation.Quests)) {
			Chartboost.showInterstitial (CBLocation.Quests);
			cb_intCounter = 0;
			PlayerPrefs.SetInt ("CBStatic", cb_intCounter);
		}

		// Recaches after every call, whether or not an ad was shown, so a later call can find one.
		Chartboost.cacheInterstitial (CBLocation.Quests);

	}

	/// <summary>
	/// Differs from CB_Static only in leaving cb_intCounter and CBStatic unchanged.
	/// </summary>
	public void CB_StaticStart()
	{
		if (Chartboost.hasInterstitial (CBLocation.Quests)) {
			Chartboost.showInterstitial (CBLocation.Quests);

		}

		Chartboost.cacheInterstitial (CBLocation.Quests);

	}
				
	public void CheckRate()
	{
		// Either condition alone sets canRate; nothing here sets it back to false.
		if (nrBootUps >= 2) {
			
			canRate = true;
		}

		if (levelsPlayed >= 4) {
			canRate = true;
		}
	}

	public void PlaySound()
	{
		// PlayOneShot plays the button clip at half volume over whatever the source is playing,
		// without replacing its clip.
		if (isSoundOn == 0) {
			
			GetComponent<AudioSource> ().PlayOneShot (butSound, 0.5f);
		}
	}

	public void PromoClick()
	{

		// A one-entry dictionary carries the parameters of the analytics custom event.
		var promoDict = new Dictionary<string, object>();
		promoDict.Add("done clickin", 1);

		UnityAnalytics.CustomEvent ("PromoClick", promoDict);

		const string UrlAndroid = "market://details?id=com.ixnolia.CubyCreaturesRunning";

		// Opens the store listing through the Android market URI scheme.
		Application.OpenURL (UrlAndroid);
	}

	public void SkipPromo()
	{
		// The panel's Animator runs its Close trigger while GoMain waits 0.8 + 1.4 = 2.2 s before
		// loading the main menu.
		timPromo.GetComponent<Animator> ().SetTrigger ("Close");

		StartCoroutine (GoMain (1.4f));
	}

	void OnGUI()
	{
		// Doubles the size, in each axis, of any immediate-mode GUI this component draws.
		GUI.matrix = Matrix4x4.Scale( new Vector3( 2f, 2f, 2f ) );

	}

	#region Events

	/// <summary>
	/// Chartboost's events are static and keep a reference to this object, so every handler added
	/// here is removed in OnDisable; this prevents duplicate subscriptions when the object is
	/// enabled again.
	/// </summary>
	private void OnEnable()
	{
		// Set all delegates for Interstitials.
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
		
		// Set all delegates for More Apps.
		Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps += didDismissMoreApps;
		Chartboost.didCloseMoreApps += didCloseMoreApps;
		Chartboost.didClickMoreApps += didClickMoreApps;
		Chartboost.didCacheMoreApps += didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps += didDisplayMoreApps;
		Chartboost.didFailToRecordClick += didFailToRecordClick;
		
		// Set all delegates for Rewarded Videos.
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		
		// Set all delegates for in-plays.
		Chartboost.didCacheInPlay += didCacheInPlay;
		Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
		
		// Miscellaneous.
		Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
	}
	
	/// <summary>
	/// Must mirror OnEnable exactly, because a handler added there but not removed here stays
	/// subscribed.
	/// </summary>
	private void OnDisable()
	{
		// Remove all delegates for Interstitials.
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		
		// Remove all delegates for More Apps.
		Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps -= didDismissMoreApps;
		Chartboost.didCloseMoreApps -= didCloseMoreApps;
		Chartboost.didClickMoreApps -= didClickMoreApps;
		Chartboost.didCacheMoreApps -= didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
		Chartboost.didFailToRecordClick -= didFailToRecordClick;
		
		// Remove all delegates for Rewarded Videos.
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		
		// Remove all delegates for in-plays.
		Chartboost.didCacheInPlay -= didCacheInPlay;
		Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;
		
		// Miscellaneous.
		Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
	}

	// Interstitial Delegates.
	
	private void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
	{
		Debug.Log(String.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
	}
	
	private void didDismissInterstitial(CBLocation location)
	{
		Debug.Log("didDismissInterstitial: " + location);
		// Sets the music source back to 0.2 once the ad is gone, after it was muted when the ad
		// appeared.
		GetComponent<AudioSource> ().volume = 0.2f;

	}
	
	private void didCloseInterstitial(CBLocation location)
	{
		Debug.Log("didCloseInterstitial: " + location);
		GetComponent<AudioSource> ().volume = 0.2f;
	}
	
	private void didClickInterstitial(CBLocation location)
	{
		Debug.Log("didClickInterstitial: " + location);

	}
	
	private void didCacheInterstitial(CBLocation location)
	{
		Debug.Log("didCacheInterstitial: " + location);
	}
	
	/// <summary>
	/// Returning true lets Chartboost show the ad; the music source is muted first so it does not
	/// play under the ad.
	/// </summary>
	private bool shouldDisplayInterstitial(CBLocation location)
	{
		Debug.Log("shouldDisplayInterstitial: " + location);
		GetComponent<AudioSource> ().volume = 0f;
		return true;
	}
	
	private void didDisplayInterstitial(CBLocation location)
	{
		Debug.Log("didDisplayInterstitial: " + location);
		GetComponent<AudioSource> ().volume = 0f;
	}
	
	// More Apps Delegates.
	
	private void didFailToLoadMoreApps(CBLocation location, CBImpressionError error)
	{
		Debug.Log(String.Format("didFailToLoadMoreApps: {0} at location: {1}", error, location));
	}
	
	private void didDismissMoreApps(CBLocation location)
	{
		Debug.Log(String.Format("didDismissMoreApps at location: {0}", location));
		// Recaches More Apps at MainMenu after it closes, so another can be shown there.
		Chartboost.cacheMoreApps(CBLocation.MainMenu);
	}
	
	private void didCloseMoreApps(CBLocation location)
	{
		Debug.Log(String.Format("didCloseMoreApps at location: {0}", location));
		Chartboost.cacheMoreApps(CBLocation.MainMenu);
	}
	
	private void didClickMoreApps(CBLocation location)
	{
		Debug.Log(String.Format("didClickMoreApps at location: {0}", location));
	}
	
	private void didCacheMoreApps(CBLocation location)
	{
		Debug.Log(String.Format("didCacheMoreApps at location: {0}", location));
	}
	
	private bool shouldDisplayMoreApps(CBLocation location)
	{
		Debug.Log(String.Format("shouldDisplayMoreApps at location: {0}", location));
		
		return true;
	}
	
	private void didDisplayMoreApps(CBLocation location)
	{
		Debug.Log("didDisplayMoreApps: " + location);
	}
	
	private void didFailToRecordClick(CBLocation location, CBImpressionError error)
	{
		Debug.Log(String.Format("didFailToRecordClick: {0} at location: {1}", error, location));
	}
	
	// Rewarded Video Delegates.
	
	private void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
	{
		Debug.Log(String.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}
	
	private void didDismissRewardedVideo(CBLocation location)
	{
		Debug.Log("didDismissRewardedVideo: " + location);

		GetComponent<AudioSource> ().volume = 0.2f;
	}
	
	private void didCloseRewardedVideo(CBLocation location)
	{
		Debug.Log("didCloseRewardedVideo: " + location);

		GetComponent<AudioSource> ().volume = 0.2f;
	}
	
	private void didClickRewardedVideo(CBLocation location)
	{
		Debug.Log("didClickRewardedVideo: " + location);
	}
	
	private void didCacheRewardedVideo(CBLocation location)
	{
		Debug.Log("didCacheRewardedVideo: " + location);
	}
	
	/// <summary>
	/// Mutes the music and allows the video to display, as with interstitials.
	/// </summary>
	private bool shouldDisplayRewardedVideo(CBLocation location)
	{
		Debug.Log("shouldDisplayRewardedVideo: " + location);
		GetComponent<AudioSource> ().volume = 0f;
		
		return true;
	}
	
	/// <summary>
	/// The reward amount is only logged; no reward is granted here.
	/// </summary>
	private void didCompleteRewardedVideo(CBLocation location, int reward)
	{
		Debug.Log(String.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
	}
	
	private void didDisplayRewardedVideo(CBLocation location)
	{
		Debug.Log("didDisplayRewardedVideo: " + location);
		
		GetComponent<AudioSource> ().volume = 0f;
	}
	
	private void didCacheInPlay(CBLocation location)
	{
		Debug.Log("didCacheInPlay called: " + location);
	}
	
	private void didFailToLoadInPlay(CBLocation location, CBImpressionError error)
	{
		Debug.Log(String.Format("didFailToLoadInPlay: {0} at location: {1}", error, location));
	}
	
	// Miscellaneous.
	
	private void didPauseClickForConfirmation()
	{
		Debug.Log("didPauseClickForConfirmation called");
	}

	#endregion

	/// <summary>
	/// Low preset: quality level 1 with flat ambient light, coloured darkColor when blackSky is set
	/// and skyColor otherwise; the choice is saved as 1.
	/// </summary>
	public void Glow()
	{
		gfxQual = 1;
		QualitySettings.SetQualityLevel (1);

		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;

		if (blackSky) {
			RenderSettings.ambientSkyColor = darkColor;
		} else {
			RenderSettings.ambientSkyColor = skyColor;
		}

		PlayerPrefs.SetInt ("GFXQ", gfxQual);
	}

	/// <summary>
	/// Medium preset: quality level 2 with skybox ambient, saved as 0, so the stored code does not
	/// equal the quality index.
	/// </summary>
	public void Gmed()
	{
		gfxQual = 0;
		QualitySettings.SetQualityLevel (2);
		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;

		PlayerPrefs.SetInt ("GFXQ", gfxQual);
	}

	/// <summary>
	/// High preset: quality level 3 with skybox ambient, saved as 2.
	/// </summary>
	public void Ghigh()
	{
		gfxQual = 2;
		QualitySettings.SetQualityLevel (3);
		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;

		PlayerPrefs.SetInt ("GFXQ", gfxQual);
	}

	/// <summary>
	/// Toggles between 0 and 1 and saves the result; any value other than 0 becomes 0.
	/// </summary>
	public void ShadowsOn()
	{
		if (shadowsOn == 0) {
			shadowsOn = 1;
			PlayerPrefs.SetInt ("Shadow", shadowsOn);

		} else {

			shadowsOn = 0;
			PlayerPrefs.SetInt ("Shadow", shadowsOn);
		}
	}

	/// <summary>
	/// Same toggle as ShadowsOn, but on the Easy key.
	/// </summary>
	public void EasyOn()
	{
		if (easyMode == 0) {
			easyMode = 1;
			PlayerPrefs.SetInt ("Easy", easyMode);

		} else {

			easyMode = 0;
			PlayerPrefs.SetInt ("Easy", easyMode);
		}
	}

	void Update()
	{

		// Runs every frame, so the music volume is set on each frame: 0 when isMusicOn is 1 and
		// 0.28 otherwise.
		if (isMusicOn == 1) {
			GetComponent<AudioSource> ().volume = 0;
		} else {
			GetComponent<AudioSource> ().volume = 0.28f;
		}
	}

	/// <summary>
	/// Assigns the menu clip and starts it from the beginning.
	/// </summary>
	void StartMusic()
	{
		GetComponent<AudioSource> ().clip = menuMusic;
		GetComponent<AudioSource> ().Play ();

	}

	public void ChangeMusic()
	{
		// Each branch swaps the clip and restarts playback, even when the clip has not changed; a
		// value outside 0 to 3 leaves the current clip playing.
		if (songToPlay == 1) {
			GetComponent<AudioSource> ().clip = gameMusic1;
			GetComponent<AudioSource> ().Play ();

		}

		if (songToPlay == 2) {
			GetComponent<AudioSource> ().clip = gameMusic2;
			GetComponent<AudioSource> ().Play ();

		}

		if (songToPlay == 3) {
			GetComponent<AudioSource> ().clip = gameMusic3;
			GetComponent<AudioSource> ().Play ();

		}

		if (songToPlay == 0) {
			GetComponent<AudioSource> ().clip = menuMusic;
			GetComponent<AudioSource> ().Play ();

		}
	}

	public static void SaveJewels()
	{

		// Stores ScoreText.scoreToShow under totalJewels; currentJewels is neither read nor
		// changed.
		PlayerPrefs.SetInt ("totalJewels", ScoreText.scoreToShow);
		
		
	}

	public static void Stars()
	{
		
	}

	public void ReloadLevel()
	{
		// GoReload waits with WaitForSeconds, which uses scaled time, so setting timeScale back to
		// 1 in this same call lets the reload complete even from a paused game.
		StartCoroutine (GoReload ());
		StaticReload ();
		// Set to true here and never cleared by this class.
		justReloaded = true;
		Time.timeScale = 1;
	}

	public void ToMainMenu()
	{
		StartCoroutine (GoMain (0.4f));
		StaticReload ();
		Time.timeScale = 1;
	}

	public void ToNextStage()
	{
		StartCoroutine (GoNext ());

		// Counts this stage start toward the interstitial counter and saves it; tmpBoots rises
		// only in memory, since TmpBoots is written only in Start.
		cb_intCounter++;
		PlayerPrefs.SetInt ("CBStatic", cb_intCounter);
		tmpBoots++;
		Time.timeScale = 1;
	}

	public void ToStage()
	{
		StartCoroutine (GoStage ());

		cb_intCounter++;
		PlayerPrefs.SetInt ("CBStatic", cb_intCounter);
		tmpBoots++;
		Time.timeScale = 1;
	}

	public void ToStSel()
	{
		StartCoroutine (GoStSel ());
		Time.timeScale = 1;
	}

	public void ToExit()
	{
		StartCoroutine (GoExit ());
	}

	public void CheckPromo()
	{
		// canPromo is false only when no LevelComplete interstitial is cached and cb_vidCounter
		// equals vidAfterThis; with the counter at 3 and no ad ready it is false, and at 2 it is
		// true.
		if (!Chartboost.hasInterstitial (CBLocation.LevelComplete) && cb_vidCounter==vidAfterThis) {
			canPromo = false;
		} else {
			canPromo = true;
		}

	}

	public void GPSLogin()
	{

		// Authenticate reports asynchronously; the callback records the outcome in both flags and
		// stores GPSLog as 0 on success and 1 on failure, which Awake reads on the next launch.
		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				MainMenu.gpsIn = true;
				gpsLoggedIn=true;

				PlayerPrefs.SetInt ("GPSLog", 0);
				}
			else
			{
				MainMenu.gpsIn = false;
				gpsLoggedIn = false;

				PlayerPrefs.SetInt ("GPSLog", 1);
			}
		});
	}



	public void FakeTransition(){
		StartCoroutine (FTrans ());
	}

	/// <summary>
	/// Fades out and waits for the fade time, but loads no scene.
	/// </summary>
	IEnumerator FTrans()
	{
		float fadeTime = GetComponent<SceneFading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
	}

	public void CB_MoreApps()
	{
		// Asks for a cache and then a display at the Default location in the same call.
		Chartboost.cacheMoreApps(CBLocation.Default);
		Chartboost.showMoreApps(CBLocation.Default);
	}

	public void CacheAll()
	{
		// Prepares interstitials at Quit and Quests and More Apps at Default, so later show calls
		// can find them ready.
		Chartboost.cacheInterstitial (CBLocation.Quit);

		Chartboost.cacheInterstitial (CBLocation.Quests);

		Chartboost.cacheMoreApps (CBLocation.Default);
	}

	IEnumerator GoExit(){
		
		yield return new WaitForSeconds (0.2f);
		// Application.Quit has no effect when running in the editor.
		Application.Quit ();
		

	}

	/// <summary>
	/// Waits 0.8 s plus goDelay, loads the main menu and switches to the menu track; because this
	/// object survives the load, the lines after LoadLevel still run.
	/// </summary>
	IEnumerator GoMain(float goDelay){

		yield return new WaitForSeconds (0.8f);

		yield return new WaitForSeconds (goDelay);
		Application.LoadLevel("MainMenu");
		songToPlay = 0;
		ChangeMusic ();
		yield return new WaitForSeconds (0.8f);


	}

	/// <summary>
	/// A fixed 2.4 s form of GoMain with no delay parameter.
	/// </summary>
	IEnumerator GoMainInit(){

		yield return new WaitForSeconds (2.4f);
		Application.LoadLevel("MainMenu");
		songToPlay = 0;
		ChangeMusic ();
		yield return new WaitForSeconds (1.8f);


	}

	IEnumerator GoReload()
	{
		// BeginFade returns the time to wait, so the scene reloads only after the fade has run
		// that long.
		float fadeTime = GetComponent<SceneFading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel(Application.loadedLevel);
	}

	IEnumerator GoNext()
	{
		float fadeTime = GetComponent<SceneFading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		// Loads the next build index; for example, index 4 leads to 5.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	IEnumerator GoStage(){
		float fadeTime = GetComponent<SceneFading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		// Loads the build index held in levelToLoad.
		Application.LoadLevel(levelToLoad);
	}

	IEnumerator GoStSel()
	{
		float fadeTime = GetComponent<SceneFading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		// Switches to the menu track together with the stage select scene.
		Application.LoadLevel("StageSelect");
		songToPlay = 0;
		ChangeMusic ();
		
	}

	public void ShareFB()
	{
		string fbApp = "YOUR_FACEBOOK_APP_ID";
		string link = "https://play.google.com/store/apps/details?id=com.ixnolia.MazeMania3DEscape";
		string linkPic = "http://i.imgur.com/uVZR0QT.jpg";
		string linkName = "Maze Mania 3D Labyrinth Escape(Google Play)";
		string linkCaption = "Get it on Google Play.";
		string linkDescription = "Escape beautifuly designed Mazes, beat your friend's best times and try not to get lost.Get Maze Mania 3D Labyrinth Escape now for free:";
		
		
		// Builds the feed dialog query string from the values above and opens it with the system
		// URL handler.
		string fb_link = "https://www.facebook.com/dialog/feed?_path=feed"
				+ "&app_id=" + fbApp
				+ "&link=" + link
				+ "&picture=" + linkPic
				+ "&name=" + linkName
				+ "&caption=" + linkCaption
				+ "&description=" + linkDescription
				+ "&redirect_uri=https%3A%2F%2Fwww.facebook.com";
		
		Application.OpenURL(fb_link);


	}
	
	public void ShareTwi()
	{

		ShareTwitter("Escape amazing Mazes, beat your friend's best times.Get Maze Mania 3D now for #free: http://bit.ly/1IHQdXh #mazemania #androidgames #games");

	}

	private void ShareTwitter(string textToDisplay){
		
		Application.OpenURL(TWITTER_ADDRESS + 
		                    "?text=" + WWW.EscapeURL(textToDisplay) + 
		                    "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));	
	}
}

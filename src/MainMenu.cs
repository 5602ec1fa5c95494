/*
 * Drives the main menu: Start applies saved shadow and graphics settings through the shared
 * GameMaster object, decides whether to show the rate prompt, attempts one Google Play Games
 * sign-in and then calls CacheAll. The public methods are UI button handlers that open external
 * pages, toggle the music and sound flags, or play a "Down" animation and wait for it before
 * loading another scene or opening a dialog. A GameObject named "GameMaster" carrying a GameMaster
 * component must exist, or Start fails.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class MainMenu : MonoBehaviour {
    Animator anim;
    GameMaster gmObject;
    public Light sceneLight;
    public GameObject creditDialog, rateDialog;
    public AudioClip butSound;

    public static bool gpsIn = false;
    public GameObject rate_but;
	void Start () {        
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        anim = GetComponent<Animator>();
        gmObject.blackSky = false;
        gmObject.CheckRate();
        gmObject.ShowBanner();
        // A shadowsOn value of 1 turns shadows off; any other value gives hard shadows.
        if(GameMaster.shadowsOn == 1){
            sceneLight.shadows = LightShadows.None;
        } else {
            sceneLight.shadows = LightShadows.Hard;
        }
        // Values outside 0 to 2 apply no quality preset.
        if(GameMaster.gfxQual == 0){
            gmObject.Gmed();
        } if(GameMaster.gfxQual == 1){
            gmObject.Glow();
        } if(GameMaster.gfxQual == 2){
            gmObject.Ghigh();
        }
        if(gmObject.canRate){
            rate_but.SetActive(true);
        }
        // The prompt opens only on the third or fifth boot; clearing justBooted keeps it from
        // reopening when the menu reloads during the same run.
        if(gmObject.canRate && GameMaster.nrBootUps == 3 && GameMaster.justBooted){
            RateDialog();
            GameMaster.justBooted = false;
        }        
        if(gmObject.canRate && GameMaster.nrBootUps == 5 && GameMaster.justBooted){
            RateDialog();
            GameMaster.justBooted = false;
        }
        // Sign-in runs only when GameMaster asks for it and doLogGps is 0; the callback sets gpsIn
        // and records the outcome in the "GPSLog" preference, 0 on success and 1 on failure.
        if(gmObject.doLogin && GameMaster.doLogGps == 0){
            Social.localUser.Authenticate((bool success) => {
                  if (success) {
                        gpsIn = true;
                        PlayerPrefs.SetInt("GPSLog",0);
                  } else {
                        gpsIn = false;    
                        PlayerPrefs.SetInt("GPSLog",1);            
                  }});
                  // Cleared right after the call rather than in the callback, so reloading the
                  // menu before the result arrives does not start a second sign-in.
                  gmObject.doLogin = false;
        }
        gmObject.CacheAll();
	}
	void Update () {
			
	}

    public void PrivacyPol(){
        Application.OpenURL("http://mazegames.example/privacy/privacy-policy.html");
    }
    public void MailMe(){
        string email = "support@mazegames.example";
        string subject = MyEscapeURL("Maze Mania 3D");
        string body = MyEscapeURL(" ");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
    string MyEscapeURL (string url)
    {
        return WWW.EscapeURL(url).Replace("+","%20");
    }
    public void Incompetech(){
        Application.OpenURL("http://incompetech.com");
    }
    public void RateGame()
    {
        // The click count is saved under "CRate" before the store page opens.
        GameMaster.clickedRate++;
        PlayerPrefs.SetInt("CRate",GameMaster.clickedRate);
        string appURL = "market://details?id=com.example.MazeMania3DEscape";
        Application.OpenURL(appURL);         
    }
    public void Promo(){
        gmObject.PromoClick();
    }
    public void Achievements(){
        Social.ShowAchievementsUI();
    }
    public void Leaderboards(){
        Social.ShowLeaderboardUI();
    }
    /// <summary>
    /// Signs in or out depending on gpsIn; signing out clears gpsIn directly.
    /// </summary>
    public void GPSLog(){
        if(!gpsIn){
            gmObject.GPSLogin();            
        } else {
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
            gpsIn = false;
        }
    }
    public void ButMusic(){
        // An isSoundOn value of 0 is the on state, so the click plays only while sound is enabled;
        // the toggle maps 1 to 0 and any other value to 1.
        if(GameMaster.isSoundOn == 0){
            AudioSource.PlayClipAtPoint(butSound,transform.position);
        }
        if(GameMaster.isMusicOn == 1){
            GameMaster.isMusicOn = 0;
        } else {
            GameMaster.isMusicOn = 1;
        }
    }
    public void ButSound(){
        // The click is played before the flag flips, so switching sound off still clicks and
        // switching it on is silent.
        if(GameMaster.isSoundOn == 0){
            AudioSource.PlayClipAtPoint(butSound,transform.position);
        }
        if(GameMaster.isSoundOn == 1){
            GameMaster.isSoundOn = 0;
        } else {
            GameMaster.isSoundOn = 1;
        }
    }
    public void PlaySound(){
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().PlayOneShot(butSound, 0.5f);
        }
    }
    public void Play() {
        StartCoroutine(StSel());
    }
    public void Options() {
        anim.SetTrigger("Down");
        StartCoroutine(GoOptions());
    }
    /// <summary>
    /// The 0.6 s wait lets the "Down" animation finish before the scene changes.
    /// </summary>
    IEnumerator GoOptions() {
        yield return new WaitForSeconds(0.6f);
        Application.LoadLevel("Options");
    }
    public void Exit() {
        gmObject.ToExit();
    }

    public void RateDialog(){
        StartCoroutine(RateGO());
    }
    public void CloseRtate(){
        rateDialog.SetActive(false);
        anim.SetTrigger("Up");
    }

    /// <summary>
    /// The dialog appears only after the menu animates away; CloseRtate brings the menu back with
    /// "Up".
    /// </summary>
    IEnumerator RateGO(){
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.6f);
        rateDialog.SetActive(true);
    }

    public void Credits(){
       StartCoroutine(CreditsGo());
    }
    public void CreditsClose(){
        creditDialog.SetActive(false);
        anim.SetTrigger("Up");
    }
    public void facebook(){
        gmObject.ShareFB();
    }
    public void twit(){
        gmObject.ShareTwi();
    }
    public void MoreApps(){
        gmObject.CB_MoreApps();
    }
    IEnumerator StSel() {
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.6f);
        Application.LoadLevel("StageSelect");
    }
    IEnumerator CreditsGo(){
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.6f);
        creditDialog.SetActive(true);
    }
}

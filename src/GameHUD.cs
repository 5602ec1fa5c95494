/*
 * Runs one stage's HUD and flow. Start sets look sensitivity, freezes the player's run speed and
 * launches LoadStuff, which steps through ads, music and the ready and go texts before it sets
 * gameIsGo and starts the timer. Update restores the run speed once gameIsGo is set, shows the
 * best time, and answers the static stageEnd flag by running StageEnd. StageEnd disables the
 * controls and starts Statistics, which computes, reports and displays the clear time. The button
 * handlers pause through Time.timeScale and route navigation through GameMaster, behind a
 * canBePressed lock that ResetBut lifts after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.FirstPerson;


public class GameHUD : MonoBehaviour
{
	bool canGameOver=true;
	public GameObject ct_dual;
	public bool gameIsGo;
	public GameObject ct_touchpad;
	/// <summary>
	/// Polled in Update; when it is true it is cleared and StageEnd runs once.
	/// </summary>
	public static bool stageEnd=false;
	public GameObject timPromo;
	public GameObject exitThing;
	public GameObject easyModeText;
	
	public GameObject loadingScreen;
	public Animator loadani;
	public AudioSource windAmbient;
	public GameObject rate_pause;
	public GameObject rate_end;
	public GameObject readyText;
	public GameObject goText;
	
	//ctrl settings
	public Image joyBase;
	public Image joycamBase;
	public Image joyMove;
	public Image joyCam;	
	public Image jumpButton;
	public ButtonHandler buttonHandle;
	public Image touchMove;
	public Image touchLook;
	public ButtonHandler touchJump;
	public FirstPersonController player;
	
	public GameObject pauseScreen;
	public GameObject stageclearScreen;
	public GameObject newBestTime;
	private AudioSource audioSource;
	public AudioClip winSound;
	public float oldBest;
	public AudioClip stageExit;
	public AudioClip stageGameOver;
	public GameObject topBar;
	public static bool paused;
	public GameObject clearTime;
	public Text insertTimeHere;
	public Text oldBestTime;
	
	private float tmpSpeedStorage;
	public GameObject timeSubmited;
	/// <summary>
	/// Zeroed in Start; Statistics reads these to build the saved, posted and displayed times.
	/// </summary>
	public static int minGet;
	public static float secGet;
	public static float msGet;
	
	public int songNr;
	public bool watchPaused;
	private GameMaster gmObject;
	private Animator topBarAnim;
	public bool canBePressed;
	/// <summary>
	/// Makes sure only one ResetBut coroutine is pending at a time.
	/// </summary>
	private bool canReset;
	public AudioClip butSound;
	public GameObject wushSound;
	/// <summary>
	/// Set by Statistics on a new best; it switches Update from showing the stored best to showing
	/// this run's time.
	/// </summary>
	private bool highScoreGet;
	public string leaderboard;
	

	void Awake()
	{
		// Cleared here so the player stays frozen until LoadStuff finishes its countdown.
		gameIsGo = false;
	}
	// Use this for initialization
	void Start()
	{
		gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
		
		
		MouseLook.XSensitivity = GameMaster.lookSensi;
		MouseLook.YSensitivity = GameMaster.lookSensi*0.8f;
		
		// Time.timeScale carries across scene loads, so a stage entered from a paused state would
		// otherwise stay frozen.
		Time.timeScale = 1;
		
		StartCoroutine(LoadStuff());	
		loadingScreen.SetActive(true);
		minGet = 0;
		secGet = 0;
		msGet = 0;
		
		LevelScores.firstTime = false;
		
		topBarAnim = topBar.GetComponent<Animator>();
		audioSource = GetComponent<AudioSource>();
		LevelScores.SetStage();
		gmObject.songToPlay = 3;
		gmObject.ChangeMusic();
		tmpSpeedStorage = player.m_RunSpeed;
		// Speed stays zero until gameIsGo; Update then sets a fixed 6.5 rather than the stored
		// value.
		player.m_RunSpeed = 0;
		paused = false;
		
		canBePressed = true;
		canReset = true;
		
		
		exitThing = GameObject.FindGameObjectWithTag ("Easy");
		

		
		// The exit object and its label are shown only in easy mode.
		if(GameMaster.easyMode == 1)
		{
			
			exitThing.SetActive(true);
			easyModeText.SetActive(true);
		}
		else
		{
			exitThing.SetActive(false);
			easyModeText.SetActive(false);
		}
		
		//gfx setttings
		if(GameMaster.gfxQual == 1)
		{
			gmObject.Glow();
			
		}
		if(GameMaster.gfxQual == 2)
		{
			gmObject.Ghigh();
			
		}
		
		
	}// end start
	
	public void PromoYo()
	{
		gmObject.PromoClick();
	}
	/// <summary>
	/// Uses scaled time: 0.2 + 0.2 + 4.2 + 0.8 + 1.2 + 0.8 = 7.4 seconds pass before gameIsGo is
	/// set, and the texts hide 0.8 seconds after that.
	/// </summary>
	IEnumerator LoadStuff()
	{
		gmObject.CheckPromo();
		
		gmObject.HideBanner();
		yield return new WaitForSeconds(0.2f);

		gmObject.CheckRate();
		yield return new WaitForSeconds(0.2f);
		
		// The interstitial shows only when the counter is at least 2 and the stage was not just
		// reloaded.
		if(gmObject.cb_intCounter >= 2 && !gmObject.justReloaded)
		{
			gmObject.ShowAdmobInterstitial();
		}
		yield return new WaitForSeconds(4.2f);
		
		timPromo.SetActive (false);
		loadani.SetTrigger("Done");
		gmObject.songToPlay = songNr;
		gmObject.ChangeMusic();
		yield return new WaitForSeconds(0.8f);
		
		
		if(gmObject.canRate)
		{
			rate_end.SetActive(true);
			rate_pause.SetActive(true);
		}
			
			
		
		windAmbient.enabled = true;
		
		loadingScreen.SetActive(false);
		
		readyText.SetActive(true);
		yield return new WaitForSeconds(1.2f);
		goText.SetActive(true);
		
		yield return new WaitForSeconds(0.8f);
		
		
		gameIsGo = true;
		
		// Captured at the start of play, before Statistics can overwrite
		// LevelScores.myOldBestTime.
		oldBest = LevelScores.myOldBestTime;
		TimerScript.stopTimer = false;
		gmObject.justReloaded = false;
		yield return new WaitForSeconds(0.8f);
		readyText.SetActive(false);
		goText.SetActive(false);
	}
	
	// Update is called once per frame
	
	void Update()
	{
		// Runs every frame, so Statistics clears gameIsGo before it zeroes the speed; otherwise
		// the next frame would set the speed back.
		if(gameIsGo)
		player.m_RunSpeed = 6.5f;
		
		
		if(LevelScores.myOldBestTime <= 59999 && !highScoreGet)
		{
			
			oldBestTime.text = LevelScores.curStaMin +" : "+LevelScores.curStaSec+" : "+LevelScores.curStaMs;
		}
		if(LevelScores.myOldBestTime <= 5999 && highScoreGet)
		{
			
			oldBestTime.text = minGet+" : "+secGet+" : "+msGet;
		}
		
		watchPaused = paused;
		
		if(stageEnd==true)
		{
			
			// Cleared before the call so one trigger starts the end sequence only once.
			stageEnd = false;
			StageEnd();
		}
		
		// A guarded button has set canBePressed to false; one ResetBut re-arms the buttons 1.2
		// seconds later.
		if(canBePressed == false && canReset ==true)
		{
			canReset = false;
			StartCoroutine(ResetBut());
		}
		
	}
	public void facebook()
    {
		gmObject.ShareFB();
    }
	
	
	public void twit()
    {
		gmObject.ShareTwi();
	}
	public void Achievements()
	{
		Social.ShowAchievementsUI();
	}

	public void LeaderBoard()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboard);
	}
	public void ButPause()
	{
		
		// stopTimer is cleared at the end of LoadStuff and set in StageEnd, so, as far as this
		// class sets it, pausing toggles only during play.
		if(TimerScript.stopTimer==false)
		{
			if (!paused)
			{
				pauseScreen.SetActive(true);
				gmObject.ShowBanner();
				joyBase.enabled =false;
				joycamBase.enabled =false;
				joyMove.enabled =false;
				joyCam.enabled =false;	
				jumpButton.enabled = false;
				buttonHandle.enabled = false;
				
				
				// A timeScale of 0 also halts WaitForSeconds in the coroutines until play resumes.
				Time.timeScale = 0;
				paused = true;
				
			}
			else
			{
				joyBase.enabled =true;
				joycamBase.enabled =true;
				joyMove.enabled =true;
				joyCam.enabled =true;	
				jumpButton.enabled = true;
				buttonHandle.enabled = true;
				
				gmObject.HideBanner();
				

				
				pauseScreen.SetActive(false);
				Time.timeScale = 1;
				paused = false;
			}
			
		}
	}//end pause
	
	public void PlaySound( )
    {
		// A value of 0 plays the click; ButSound flips the value between 0 and 1.
		if (GameMaster.isSoundOn==0)
        {
			
			GetComponent<AudioSource>().PlayOneShot(butSound, 0.8f );
        }
    }
	
	public void ButRetry()
	{
		if(canBePressed)
		{
			canBePressed = false;
			
			gmObject.ReloadLevel();
			
			// paused is static, so it is cleared here and does not carry into the reloaded stage.
			paused = false;
			
		}
	}//end retry
	
	public void ButMenu()
	{
		if(canBePressed)
		{
			canBePressed = false;
			
			gmObject.ToMainMenu();
			
		}
	}//end menu
	
	public void ButPlay()
	{
	}
	
	public void ButMoreGames()
	{
		gmObject.CB_MoreApps();
		
		
	}//end more
	
	public void ButRate()
	{
		GameMaster.clickedRate++;
		// Stored under CRate so the count persists across sessions.
		PlayerPrefs.SetInt ("CRate", GameMaster.clickedRate);
			string url = "market://details?id=com.ixnolia.MazeMania3DEscape";
			Application.OpenURL(url);
		
	}
	
	public void ButStageSel()
	{
		gmObject.ToStSel();	
	}//end stagesel

	public void ButNext()
	{
		if(canBePressed)
		{
			canBePressed = false;
			gmObject.ToNextStage();
			
		}
	}//end next
	

	public void ButMusic()
	{
		if(GameMaster.isMusicOn == 1)
		{
			GameMaster.isMusicOn = 0;
			
		}
		else
		{
			GameMaster.isMusicOn = 1;
			
			
		}
	}
	
	public void ButSound()
	{
		if(GameMaster.isSoundOn == 1)
		{
			GameMaster.isSoundOn = 0;
			
		}
		else
		{
			GameMaster.isSoundOn = 1;
			
			
		}
	}
	void StageEnd()
	{
		stageEnd = false;
		// Setting stopTimer also blocks ButPause from here on.
		TimerScript.stopTimer = true;
		
		joyBase.enabled =false;
		joycamBase.enabled =false;
		joyMove.enabled =false;
		joyCam.enabled =false;	
		jumpButton.enabled = false;
		buttonHandle.enabled = false;
		
		StartCoroutine(Statistics());
	
	}
	

    /// <summary>
    /// Records the run, posts the score and achievements, then reveals the clear screen in timed
    /// steps and marks a new best.
    /// </summary>
    IEnumerator Statistics() 
	{
		Instantiate(wushSound, transform.position, Quaternion.identity);
		
		if(!LevelScores.firstTime)
			gmObject.levelsPlayed++;
		
		gmObject.CheckRate();
		// firstTime decides between counting a played level and incrementing the first-time
		// achievements.
		if(LevelScores.firstTime)
		{
			PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
			{
				
			});
			PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
			{
				
			});
		}
		
		yield return new WaitForSeconds(0.1f);
		
		LevelScores.minTime = minGet;
		LevelScores.secTime = secGet;
		LevelScores.msTime = msGet;
		// Example: 1 min, 5 sec, 50 → 600 + 50 + 5 = 655, and postScore = 65500.
		float leaderboardTime = minGet * 60 * 10 + secGet*10 + msGet/10;
		long postScore = Mathf.RoundToInt(leaderboardTime*100);
		
		// The same run in seconds: 60 + 5 + 50/100 = 65.5.
		float myNewTime = minGet * 60 + secGet + msGet/100;
		gameIsGo = false;
		player.m_RunSpeed = 0;
		yield return new WaitForSeconds(0.1f);
		if(gmObject.canRate)
		{
			rate_end.SetActive(true);
			rate_pause.SetActive(true);
		}
		Debug.Log("Leaderboard score = "+leaderboardTime +" , "+postScore);
		Debug.Log(""+minGet+" "+secGet+" "+msGet+"  --"+myNewTime);
		
		LevelScores.tempTime = myNewTime;
		
		// Leaderboard scores are posted only outside easy mode.
		if(GameMaster.easyMode == 0)
		{
			Social.ReportScore(postScore, leaderboard, (bool success) => {
                // handle success or failure
            });
		}
		yield return new WaitForSeconds(0.1f);
		
		// Set after tempTime so the new time is already stored when the flag is acted on.
		LevelScores.doSave = true;
		yield return new WaitForSeconds(1.2f);
		
		gmObject.ShowBanner();
		stageclearScreen.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		clearTime.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		insertTimeHere.text = minGet+" : "+secGet+" : "+msGet;
		yield return new WaitForSeconds(0.6f);
		
		// With >=, a run that ties the stored best also counts as a new best and replaces it.
		if(LevelScores.myOldBestTime >= myNewTime)
		{
			newBestTime.SetActive(true);
			highScoreGet = true;
			LevelScores.myOldBestTime = myNewTime;
			if(!LevelScores.firstTime && GameMaster.easyMode == 0)
				{
					PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
					{
						
					});
					
					PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
					{
						
					});
					
					PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_5", 1, (bool success) =>
					{
						
					});
				}
			if(MainMenu.gpsIn && GameMaster.easyMode == 0)
			{
				timeSubmited.SetActive(true);
			}
		}
		
		if(GameMaster.easyMode == 0)
		{
			// Scene build indices 11 and 14 carry their own time thresholds of 25 and 55 seconds.
			if(SceneManager.GetActiveScene().buildIndex == 11 && myNewTime <= 25f)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_6", 100, (bool success) => 
				{
					// handle success or failure
				});
			}
			if(SceneManager.GetActiveScene().buildIndex == 14 && myNewTime <= 55f)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_7", 100, (bool success) => 
				{
					// handle success or failure
				});
			}
		}
		
	}//end Ienum
	
	IEnumerator ResetBut() 
	{
		// Uses scaled time, so while Time.timeScale is 0 the buttons stay locked.
		yield return new WaitForSeconds(1.2f);
		
		canBePressed = true;
		canReset = true;
	}
}

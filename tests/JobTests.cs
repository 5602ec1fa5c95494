using System.Linq;
using ChartboostSDK;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>One test for each of the game's jobs, run through the player as a user would.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Boot_counts_activates_services_and_goes_to_the_menu_with_its_music()
    {
        Boot();
        Do("wait 1");
        Assert.True(Shown("NoPromo"));
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Quests));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Do("wait 2.5");
        Assert.Equal("MainMenu", Scene());
        Assert.Equal("menu music", Get<AudioSource>("GameMaster").clip.name);
        Assert.Contains("banner shown at Bottom", Out);
        Quit();
        Boot();
        Assert.Equal(2, GameMaster.nrBootUps);
    }

    [Fact]
    public void Promo_click_reports_and_opens_the_store_and_skip_goes_to_the_menu()
    {
        Boot(promo: true);
        Do("wait 4");
        Assert.True(Shown("Promo"));
        Do("click GameMaster PromoClick", "click GameMaster SkipPromo");
        Assert.Contains("analytics event PromoClick done clickin=1", Out);
        Assert.Contains("url market://details?id=", Out);
        Assert.Equal("Close", Get<Animator>("Promo").trigger);
        Do("wait 2.5");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void Main_menu_opens_its_dialogs_options_and_stage_select_and_quits()
    {
        ToMenu();
        Do("click MainMenu Credits", "wait 0.7");
        Assert.True(Shown("CreditDialog"));
        Do("click MainMenu CreditsClose", "click MainMenu RateDialog", "wait 0.7");
        Assert.False(Shown("CreditDialog"));
        Assert.True(Shown("RateDialog"));
        Do("click MainMenu CloseRtate");
        Assert.False(Shown("RateDialog"));
        Assert.Equal("Up", Get<Animator>("MainMenu").trigger);
        Do("click MainMenu Options", "wait 1");
        Assert.Equal("Options", Scene());
        Do("click Options BackToMain", "wait 1", "click MainMenu Play", "wait 1");
        Assert.Equal("StageSelect", Scene());
        Do("click StageSelect BackToMain", "wait 1", "click MainMenu Exit", "wait 0.5");
        Assert.True(Engine.quitting);
        Assert.EndsWith("quit", Out.Trim());
    }

    [Fact]
    public void Main_menu_links_open_their_pages()
    {
        ToMenu();
        Do("click MainMenu RateGame", "click MainMenu PrivacyPol", "click MainMenu MailMe", "click MainMenu Incompetech",
            "click MainMenu Promo", "click MainMenu facebook", "click MainMenu twit", "click MainMenu MoreApps");
        Assert.Equal(1, PlayerPrefs.GetInt("CRate"));
        Assert.Contains("url market://details?id=", Out);
        Assert.Contains("url http://mazegames.example/privacy/privacy-policy.html", Out);
        Assert.Matches(@"url mailto:support@mazegames\.example\?subject=\w+(%20\w+)+&body=%20\s", Out);
        Assert.Contains("url http://incompetech.com", Out);
        Assert.Contains("analytics event PromoClick", Out);
        Assert.Contains("url https://www.facebook.com/dialog/feed?_path=feed&app_id=", Out);
        Assert.Contains("url http://twitter.com/intent/tweet?text=Escape+amazing+Mazes", Out);
        Assert.Contains("didDisplayMoreApps: Default", Out);
    }

    [Fact]
    public void Game_services_sign_in_at_the_menu_and_the_button_signs_out_and_in()
    {
        ToMenu();
        Assert.Equal("Logout", Label("GPSText"));
        Do("click GPSButton GPSLog", "wait 0.1");
        Assert.Equal("Login", Label("GPSText"));
        Assert.Equal("logged out", Get<Image>("GPSButton").sprite.name);
        Do("click GPSButton GPSLog", "wait 0.1", "click GPSButton Achievements", "click GPSButton Leaderboards");
        Assert.Equal("Logout", Label("GPSText"));
        Assert.Contains("achievements:", Out);
        Assert.Contains("leaderboards:", Out);
    }

    [Fact]
    public void Music_and_sound_buttons_flip_mute_show_and_save()
    {
        ToMenu();
        Do("click MainMenu PlaySound");
        Assert.Equal("sound click", Lines("sound").Last());
        Do("click MusicButton ButMusic", "click SoundButton ButSound", "wait 0.1");
        Assert.Equal(0f, Get<AudioSource>("GameMaster").volume);
        Assert.Equal(("music off", "sound off"), (Get<Image>("MusicButton").sprite.name, Get<Image>("SoundButton").sprite.name));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("MusicOn"), PlayerPrefs.GetInt("SoundOn")));
        int clicks = Lines("sound").Length;
        Do("click MainMenu PlaySound");
        Assert.Equal(clicks, Lines("sound").Length);
        Do("click MainMenu Options", "wait 1", "click MusicButton ButMusic", "click SoundButton ButSound", "wait 0.1");
        Assert.Equal(0.28f, Get<AudioSource>("GameMaster").volume);
        Assert.Equal("sound on", Get<Image>("SoundButton").sprite.name);
    }

    [Fact]
    public void Options_slider_starts_at_100_on_a_first_boot_takes_effect_at_once_and_is_saved()
    {
        ToMenu();
        Do("click MainMenu Options", "wait 1");
        Assert.Equal(100f, Get<Slider>("Options").value);
        Do("click Options AdjustSensi 40", "wait 0.1");
        Assert.Equal(40f, GameMaster.lookSensi);
        Do("click Options BackToMain", "wait 1");
        Assert.Equal(40f, PlayerPrefs.GetFloat("Sensi"));
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void Graphics_options_set_quality_shadows_and_easy_mode_and_show_them_again()
    {
        ToMenu();
        Do("click MainMenu Options", "wait 1");
        Assert.Equal("X", Label("MedBox"));
        Do("click GraphOptions Low", "click GraphOptions Shadow", "click GraphOptions EasyMode");
        Assert.Equal((1, AmbientMode.Flat), (QualitySettings.GetQualityLevel(), RenderSettings.ambientMode));
        Assert.Equal(LightShadows.None, Get<Light>("Directional Light").shadows);
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("GFXQ"), PlayerPrefs.GetInt("Shadow"), PlayerPrefs.GetInt("Easy")));
        Do("click Options BackToMain", "wait 1", "click MainMenu Options", "wait 1");
        Assert.Equal(("X", " ", "OFF", "ON"), (Label("LowBox"), Label("MedBox"), Label("ShadowState"), Label("EasyState")));
    }

    [Fact]
    public void Stage_select_sets_easy_mode_and_fades_into_the_chosen_world()
    {
        ToMenu();
        Do("click MainMenu Play", "wait 1", "click StageSelect EasyMode");
        Assert.Equal((1, "ON"), (GameMaster.easyMode, Label("EasyState")));
        Do("click StageSelect DesertWorld", "wait 0.7");
        Assert.True(GUI.color.a > 0f);
        Do("wait 0.3");
        Assert.Equal("OasisWorld", Scene());
        Do("click MazeSelect Back", "wait 1.5", "click StageSelect BackToMain", "wait 0.5");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void Maze_select_shows_best_times_opens_mazes_after_a_best_time_and_loads_an_open_one()
    {
        Boot();
        PlayerPrefs.SetFloat("sec8", 12f);
        PlayerPrefs.SetFloat("ms8", 34f);
        Do("wait 3.5", "click MainMenu Play", "wait 1", "click StageSelect SkyWorld", "wait 1.5");
        Assert.Equal(("0:12:34", "0:0:0", "--:--:--"), (Label("Maze8Time"), Label("Maze9Time"), Label("Maze10Time")));
        Do("click Maze10 gotPressed", "wait 3");
        Assert.Equal("SkyWorld", Scene());
        Do("click Maze9 gotPressed", "wait 3");
        Assert.Equal("Maze9", Scene());
    }

    [Fact]
    public void Star_buttons_show_saved_stars_lock_after_a_starless_stage_and_load_an_open_one()
    {
        Boot();
        PlayerPrefs.SetInt("stage8", 2);
        Do("wait 3.5", "click MainMenu Play", "wait 1");
        Assert.Equal("2 stars", Get<Image>("StarButton8").sprite.name);
        Assert.Equal(("2 stars", "locked"), (Get<SpriteRenderer>("Stars8").sprite.name, Get<SpriteRenderer>("Stars10").sprite.name));
        Do("click StarButton10 Clicked", "wait 3");
        Assert.Equal("StageSelect", Scene());
        Do("click StarButton9 Clicked", "wait 3");
        Assert.Equal("Maze9", Scene());
    }

    [Fact]
    public void Maze_start_loads_then_readies_starts_the_timer_and_lets_the_player_run()
    {
        ToMenu();
        Do("click MainMenu Play", "wait 1", "click StageSelect SkyWorld", "wait 1.5", "click Maze8 gotPressed", "wait 2.5");
        Assert.True(Shown("LoadingScreen"));
        Assert.True(TimerScript.stopTimer);
        Assert.Equal(0f, Get<FirstPersonController>("Player").m_RunSpeed);
        Assert.Equal("99 : 99 : 99", Label("OldBestTime"));
        Assert.False(Shown("EasyExit"));
        Do("wait 6.5");
        Assert.False(Shown("LoadingScreen"));
        Assert.True(Shown("Go"));
        Assert.Equal("maze music 3", Get<AudioSource>("GameMaster").clip.name);
        Do("wait 1");
        Assert.False(TimerScript.stopTimer);
        Assert.Equal(6.5f, Get<FirstPersonController>("Player").m_RunSpeed);
    }

    [Fact]
    public void Timer_counts_shows_and_hands_its_time_to_the_HUD_when_stopped()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        Do("wait 3");
        var timer = Get<TimerScript>("Timer");
        Assert.InRange(timer.t_sec, 2f, 3f);
        Assert.Equal("0 : ", Label("TimerMin"));
        Assert.StartsWith(timer.t_sec + " : ", Label("TimerSec"));
        Do("enter Exit", "wait 0.1");
        Assert.Equal((timer.t_min, timer.t_sec, Mathf.Round(timer.t_ms)), (GameHUD.minGet, GameHUD.secGet, GameHUD.msGet));
    }

    [Fact]
    public void Walking_into_the_exit_stops_reports_saves_and_shows_a_submitted_new_best()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        Do("wait 2", "enter Exit", "wait 0.1");
        Assert.True(TimerScript.stopTimer);
        Assert.False(Get<Image>("JoyBase").enabled);
        Do("wait 5");
        Assert.True(Shown("StageClear") && Shown("NewBestTime") && Shown("TimeSubmitted"));
        Assert.Equal(0f, Get<FirstPersonController>("Player").m_RunSpeed);
        Assert.Equal(GameHUD.minGet + " : " + GameHUD.secGet + " : " + GameHUD.msGet, Label("ClearTimeText"));
        Assert.Equal((GameHUD.secGet, GameHUD.msGet), (PlayerPrefs.GetFloat("sec8"), PlayerPrefs.GetFloat("ms8")));
        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_8");
        Social.ShowAchievementsUI();
        Assert.Matches(@"leaderboard LEADERBOARD_ID_8: \d+", Out);
        Assert.Contains("ACHIEVEMENT_ID_1=1", Out);
    }

    [Fact]
    public void HUD_buttons_pause_rate_share_show_services_and_change_stage()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        Do("click GameHUD ButPause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("PauseScreen"));
        Assert.False(Get<ButtonHandler>("Jump").enabled);
        Do("click GameHUD ButPause", "click GameHUD ButRate", "click GameHUD ButMoreGames", "click GameHUD facebook", "click GameHUD twit",
            "click GameHUD Achievements", "click GameHUD LeaderBoard", "click GameHUD PromoYo", "click MusicButton ButMusic");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("PauseScreen"));
        Assert.Equal((1, 1), (GameMaster.clickedRate, GameMaster.isMusicOn));
        foreach (var line in new[] { "url market://", "didDisplayMoreApps", "url https://www.facebook.com/", "url http://twitter.com/",
                     "achievements:", "leaderboard LEADERBOARD_ID_8", "analytics event PromoClick" })
            Assert.Contains(line, Out);
        Do("click GameHUD ButNext", "wait 2.5");
        Assert.Equal("Maze9", Scene());
        Do("wait 2", "click GameHUD ButRetry", "wait 2.5");
        Assert.Equal(2, Lines("scene Maze9 (9)").Length);
        Do("click GameHUD ButStageSel", "wait 2.5");
        Assert.Equal("StageSelect", Scene());
        Do("click StageSelect SkyWorld", "wait 1.5", "click Maze8 gotPressed", "wait 3", "click GameHUD ButMenu", "wait 1.5");
        Assert.Equal("MainMenu", Scene());
    }

    [Fact]
    public void Ads_banner_hides_in_a_maze_and_an_interstitial_shows_on_the_second_stage()
    {
        ToMenu();
        Do("click MainMenu Play", "wait 1", "click StageSelect SkyWorld", "wait 1.5", "click Maze8 gotPressed", "wait 3");
        Assert.Equal("banner hidden", Lines("banner").Last());
        Assert.DoesNotContain("interstitial shown", Out);
        Do("wait 7", "click GameHUD ButPause");
        Assert.Equal("banner shown at Bottom", Lines("banner").Last());
        Do("click GameHUD ButPause", "click GameHUD ButNext", "wait 3");
        Assert.Contains("interstitial shown", Out);
    }

    [Fact]
    public void Double_tap_presses_the_jump_button_once_a_pair_and_a_slow_second_tap_does_not()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        var jump = Get<ButtonHandler>("Jump");
        Do("click Jump ButUp", "wait 0.2", "click Jump ButUp", "wait 0.2");
        Assert.Equal((1, false), (jump.presses, jump.isDown));
        Do("click Jump ButUp", "wait 0.2", "click Jump ButUp", "wait 0.2");
        Assert.Equal(2, jump.presses);
        Do("wait 1", "click Jump ButUp", "wait 0.6", "click Jump ButUp", "wait 1");
        Assert.Equal(2, jump.presses);
        Do("click Jump ButUp", "wait 0.6", "click Jump ButUp", "wait 0.2", "click Jump ButUp", "wait 0.2");
        Assert.Equal(3, jump.presses);
        Assert.Equal(0, Get<DoubleTap>("Jump").tapCount);
    }

    [Fact]
    public void A_touch_on_a_touch_button_presses_it_with_its_size_trigger()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        Do("touch 475 975", "click GameHUD ButPause");
        Assert.Null(Get<Animator>("ButCont").trigger);
        Do("touch 475 975");
        Assert.True(Get<GUI_ButtonSmall>("ButCont").isPressed);
        Assert.Equal("VBig", Get<Animator>("ButCont").trigger);
        Assert.Null(Get<Animator>("ButRetr").trigger);
        Assert.False(Get<JoyStick>("JoyStick").isPressed);
        Do("touch 675 975", "touch 100 100");
        Assert.Equal("Big", Get<Animator>("ButRetr").trigger);
        Assert.True(Get<JoyStick>("JoyStick").isPressed);
    }

    [Fact]
    public void FPS_counters_show_the_frame_rate()
    {
        ToMenu();
        Do("wait 1");
        Assert.Equal("30.00 FPS", Label("FPS"));
        ToMaze("SkyWorld", 8);
        Assert.Equal("30.00 FPS", Label("FPS"));
    }

    [Fact]
    public void Scenery_moves_turns_follows_the_player_and_plays_its_sounds()
    {
        ToMenu();
        var cloud = Get<CloudMover>("Cloud").transform;
        var star = Get<StarScript>("Star").transform;
        float x = cloud.position.x, z = star.eulerAngles.z;
        Do("wait 1");
        Assert.Equal(x - 20f, cloud.position.x, 2);
        Assert.Equal(z + 45f, star.eulerAngles.z, 2);
        ToMaze("SkyWorld", 8);
        Assert.Equal(0.18f, Get<AudioSource>("Wind").volume);
        Get<FirstPersonController>("Player").transform.position = new Vector3(5f, 0f, 7f);
        Do("wait 0.034");
        Assert.Equal(new Vector3(5f, 30f, 7f), Get<FollowPlayer>("MiniMapCamera").transform.position);
        Assert.Equal(new Vector3(5f, 0f, 7f), Get<FollowCam>("PlayerCamera").transform.position);
        Do("enter Exit", "wait 0.1");
        Assert.True(Shown("Wush(Clone)"));
        Assert.Equal("wush", Get<AudioSource>("One shot audio").clip.name);
        Do("wait 1.1");
        Assert.False(Shown("Wush(Clone)"));
    }

    [Fact]
    public void Counters_and_labels_show_lives_deaths_jewels_and_boots_and_jewels_are_saved()
    {
        Boot();
        PlayerPrefs.SetInt("totalJewels", 12);
        Do("wait 3.5");
        Assert.Equal(("12", "Easy: 1"), (Label("Jewels"), Label("Debugger")));
        ScoreText.scoreToShow = 15;
        GameMaster.SaveJewels();
        Assert.Equal(15, PlayerPrefs.GetInt("totalJewels"));
        ToMaze("SkyWorld", 8);
        Assert.Equal(("x3", "3"), (Label("Lives"), Label("Deaths")));
    }

    [Fact]
    public void Shortcuts_lead_to_the_menu_and_past_the_last_maze_to_the_stage_select()
    {
        Boot();
        PlayerPrefs.SetFloat("sec17", 10f);
        PlayerPrefs.SetFloat("sec18", 10f);
        Do("wait 3.5", "click MainMenu Play", "wait 1", "click StageSelect InsaneMazes", "wait 1.5", "click SCRIPTI Main", "wait 0.1");
        Assert.Contains("analytics started", Out);
        Assert.Equal("MainMenu", Scene());
        ToMaze("InsaneMazes", 19);
        Do("click GameHUD ButNext", "wait 2.5");
        Assert.Contains("scene Dummy (20)", Out);
        Assert.Equal("StageSelect", Scene());
    }

    [Fact]
    public void A_maze_pick_fades_out_loads_and_fades_back_in()
    {
        ToMenu();
        Do("click MainMenu Play", "wait 1", "click StageSelect SkyWorld", "wait 1.5", "click Maze8 gotPressed", "wait 1.5");
        Assert.Equal("SkyWorld", Scene());
        Assert.True(GUI.color.a > 0.5f);
        Do("wait 0.6");
        Assert.Equal("Maze8", Scene());
        Do("wait 1.5");
        Assert.Equal(0f, GUI.color.a);
    }
}

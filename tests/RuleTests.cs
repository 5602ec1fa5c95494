/*
 * Drives the game through boots, menu clicks and timed waits, then checks what is shown, saved
 * preferences, captured output and component fields. Most tests reach the menu or a maze first and
 * script input as command strings passed to Do. Some set a field or preference directly before
 * acting, so a single rule can be tested without playing up to it. Related cases share one test
 * and are checked in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using GoogleMobileAds.Api;
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, related cases together.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void The_rate_button_shows_from_the_second_boot_and_the_dialog_opens_itself_on_the_third_and_fifth()
    {
        // Each list gets one entry per boot, so index 0 is the first boot.
        var buttons = new List<bool>();
        var dialogs = new List<bool>();
        for (int boot = 1; boot <= 5; boot++)
        {
            ToMenu();
            Do("wait 1");
            buttons.Add(Shown("RateButton"));
            dialogs.Add(Shown("RateDialog"));
            // Quitting ends the boot, so the next pass through the loop counts as a new one.
            Quit();
        }
        // Only the first boot hides the button, and the dialog opens by itself on the third and
        // fifth boots only.
        Assert.Equal(new[] { false, true, true, true, true }, buttons);
        Assert.Equal(new[] { false, false, true, false, true }, dialogs);
    }

    [Fact]
    public void A_failed_sign_in_is_remembered_and_stops_the_automatic_one_until_the_button_signs_in()
    {
        // With the service unreachable, the automatic sign-in on reaching the menu fails, and the
        // failure is stored as GPSLog 1.
        PlayGamesPlatform.serviceUnreachable = true;
        ToMenu();
        Assert.Equal((false, 1), (MainMenu.gpsIn, PlayerPrefs.GetInt("GPSLog")));
        // The service is restored before the next boot, so only the remembered GPSLog flag can
        // keep the automatic sign-in from running.
        PlayGamesPlatform.serviceUnreachable = false;
        Quit();
        ToMenu();
        Assert.False(MainMenu.gpsIn);
        Do("click GPSButton GPSLog");
        // A sign-in through the button succeeds and clears GPSLog back to 0.
        Assert.Equal((true, 0), (MainMenu.gpsIn, PlayerPrefs.GetInt("GPSLog")));
    }

    [Fact]
    public void The_timer_rolls_full_hundredths_into_a_second_keeping_the_rest_and_sixty_seconds_into_a_minute()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        var timer = Get<TimerScript>("Timer");
        timer.t_sec = 58f;
        timer.t_ms = 99f;
        // Starting at 99 hundredths, the wait carries the count past 100. One second is added and
        // the remainder, 2.33, is kept.
        Do("wait 0.034");
        Assert.Equal((0, 59f, 2.33f), (timer.t_min, timer.t_sec, (float)Math.Round(timer.t_ms, 2)));
        // The seconds now stand at 59, so the next carry rolls them into a minute and sets them to
        // 0.
        timer.t_ms = 99f;
        Do("wait 0.034");
        Assert.Equal((1, 0f, 2.33f), (timer.t_min, timer.t_sec, (float)Math.Round(timer.t_ms, 2)));
    }

    [Fact]
    public void A_slower_time_keeps_the_old_best_and_easy_mode_shows_the_easy_exit_and_reports_no_score()
    {
        Boot();
        // A stored best of 1 second is faster than any real run, so the run below must leave it
        // unchanged.
        PlayerPrefs.SetFloat("sec8", 1f);
        Do("wait 3.5", "click MainMenu Play", "wait 1", "click StageSelect EasyMode", "click StageSelect SkyWorld", "wait 1.5",
            "click Maze8 gotPressed", "wait 10");
        Assert.True(Shown("EasyExit") && Shown("EasyModeText"));
        Do("wait 2", "enter Exit", "wait 5");
        Assert.Equal(1f, PlayerPrefs.GetFloat("sec8"));
        Assert.False(Shown("NewBestTime"));
        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_8");
        // The leaderboard holding no score shows that the easy run reported nothing.
        Assert.Contains("leaderboard LEADERBOARD_ID_8: no score", Out);
    }

    [Fact]
    public void Pause_holds_the_timer_and_the_HUD_coroutines_until_resumed()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        var timer = Get<TimerScript>("Timer");
        Do("click GameHUD ButPause");
        // The snapshot is taken right after pausing, so the two-second wait must not change it.
        var held = (timer.t_sec, timer.t_ms);
        Do("wait 2");
        Assert.Equal(held, (timer.t_sec, timer.t_ms));
        Assert.True(Shown("Ready"));
        Do("click GameHUD ButPause", "wait 1");
        Assert.False(Shown("Ready"));
        Assert.NotEqual(held, (timer.t_sec, timer.t_ms));
    }

    [Fact]
    public void A_retry_adds_no_interstitial_and_a_missing_one_falls_back_to_Chartboost_with_the_music_down()
    {
        Boot();
        PlayerPrefs.SetInt("CBStatic", 1);
        Do("wait 3.5");
        ToMaze("SkyWorld", 8);
        var master = Get<GameMaster>("GameMaster");
        // Entering the maze has shown one interstitial at this point.
        Assert.Equal(1, Lines("interstitial shown").Length);
        master.cb_intCounter = 2;
        Do("click GameHUD ButRetry", "wait 3");
        Assert.Equal(2, Lines("interstitial shown").Length);
        // Replacing the private ad through reflection makes the AdMob interstitial unavailable, so
        // the call below must use Chartboost.
        typeof(GameMaster).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(master, new InterstitialAd("none"));
        master.cb_intCounter = 2;
        master.ShowAdmobInterstitial();
        Assert.Contains("didDisplayInterstitial: Quests", Out);
        // The fallback lowers the music to 0.2, resets the counter and caches another Chartboost
        // interstitial.
        Assert.Equal(0.2f, Get<AudioSource>("GameMaster").volume);
        Assert.Equal(0, master.cb_intCounter);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Quests));
    }

    [Fact]
    public void The_maze_FPS_counter_is_red_under_10_yellow_under_30_and_green_from_30()
    {
        ToMenu();
        ToMaze("SkyWorld", 8);
        var label = Get<UnityEngine.UI.Text>("FPS");
        var colours = new List<Color>();
        // Frame times of 0.2, 0.05 and 0.02 seconds give 5, 20 and 50 FPS. Thirty frames each let
        // the counter settle before the colour is read.
        foreach (float frame in new[] { 0.2f, 0.05f, 0.02f })
        {
            for (int i = 0; i < 30; i++) Engine.Frame(frame);
            colours.Add(label.color);
        }
        Assert.Equal(new[] { Color.red, Color.yellow, Color.green }, colours);
    }

    [Fact]
    public void A_cloud_past_its_left_edge_respawns_at_its_spawn_point()
    {
        ToMenu();
        var cloud = Get<CloudMover>("Cloud").transform;
        // At x -299.9 the cloud is just inside its left edge, and one short wait moves it past.
        cloud.position = new Vector3(-299.9f, 0f, 0f);
        Do("wait 0.034");
        Assert.Equal(300f, cloud.position.x);
        Assert.InRange(cloud.position.y, -80f, 1f);
        Assert.InRange(cloud.position.z, -450f, 180f);
    }

    [Fact]
    public void Saved_quality_and_shadows_apply_to_the_menu_a_dark_world_and_the_maze()
    {
        Boot();
        PlayerPrefs.SetInt("GFXQ", 2);
        PlayerPrefs.SetInt("Shadow", 1);
        Do("wait 3.5");
        Assert.Equal((3, LightShadows.None), (QualitySettings.GetQualityLevel(), Get<Light>("Directional Light").shadows));
        // Low quality and the shadow toggle are chosen here, and they must reach the maze after
        // the dark world loads.
        Do("click MainMenu Options", "wait 1", "click GraphOptions Low", "click GraphOptions Shadow", "click Options BackToMain", "wait 1",
            "click MainMenu Play", "wait 1", "click StageSelect DarkWorld", "wait 1.5");
        Assert.Equal(Get<GameMaster>("GameMaster").darkColor, RenderSettings.ambientSkyColor);
        Do("click Maze11 gotPressed", "wait 3");
        Assert.Equal((1, LightShadows.Hard), (QualitySettings.GetQualityLevel(), Get<Light>("Directional Light").shadows));
    }

    [Fact]
    public void The_unsupported_app_state_client_needs_a_message_and_throws_it_on_every_call()
    {
        Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
        var client = new UnsupportedAppStateClient("no app state");
        // The message given to the constructor is the one each call throws.
        Assert.Equal("no app state", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
        Assert.Equal("no app state", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[0], null)).Message);
    }
}

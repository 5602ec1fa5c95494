// The start's scene builders: each scene's objects with the game's scripts, every field wired as the scripts use it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Builds each scene's objects by name. Build picks a builder from the name's place in BuildList.
/// The builders create objects with Add, Obj and Label and wire the scripts' fields. clickTargets
/// records where controls send their clicks.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order fixes the build indices that Build tests: 0–3 are the menus, 4–7 the four worlds,
    /// 8–19 Maze8 to Maze19, and 20 is Dummy. Inserting a name shifts every range after it.
    /// </summary>
    public static readonly string[] BuildList =
    {
        "Intro", "MainMenu", "Options", "StageSelect", "SkyWorld", "DarkWorld", "OasisWorld", "insane",
        "Maze8", "Maze9", "Maze10", "Maze11", "Maze12", "Maze13", "Maze14", "Maze15", "Maze16", "Maze17", "Maze18", "Maze19",
        "Dummy",
    };

    /// <summary>The intro's own setting: show the promo instead of going straight on.</summary>
    public static bool promo;
    /// <summary>Where a button's On Click sends its method, when not to the button itself.</summary>
    public static readonly Dictionary<GameObject, GameObject> clickTargets = new Dictionary<GameObject, GameObject>();

    /// <summary>
    /// White is the enabled colour of maze buttons. Grey is their disabled colour and also the
    /// stage buttons' locked colour.
    /// </summary>
    static readonly Color white = new Color(1f, 1f, 1f), grey = new Color(0.4f, 0.4f, 0.4f);
    static readonly AudioClip click = new AudioClip { name = "click" };

    public static void Build(string name)
    {
        // An unknown name gives -1, which fails every test below and so builds the Dummy scene,
        // just as "Dummy" itself (20) does.
        int index = Array.IndexOf(BuildList, name);
        Console.WriteLine("scene " + name + " (" + index + ")");
        // Cleared before building so that entries for the last scene's objects cannot redirect
        // clicks in the new one.
        clickTargets.Clear();
        if (index >= 8 && index <= 19) Maze(index);
        else if (index >= 4 && index <= 7) World(index);
        else if (name == "Intro") Intro();
        else if (name == "MainMenu") MainMenu();
        else if (name == "Options") Options();
        else if (name == "StageSelect") StageSelect();
        else Add<DummySceneScript>("Dummy");
    }

    static void Intro()
    {
        // GameMaster's object also carries an AudioSource and a SceneFading. SceneFading's alpha
        // starts at 1 with direction -1, so the scene fades in from the black texture.
        var gm = Add<GameMaster>("GameMaster");
        gm.gameObject.AddComponent<AudioSource>();
        gm.gameObject.AddComponent<SceneFading>().fadeOutTexture = new Texture2D { name = "black" };
        // Comes from Scenes.promo, which Boot sets from the --promo argument. Both promo objects
        // start inactive.
        gm.doPromo = promo;
        gm.noPromo = Obj("NoPromo", false);
        gm.timPromo = Obj("Promo", false);
        gm.timPromo.AddComponent<Animator>();
        gm.menuMusic = Clip("menu music");
        gm.gameMusic1 = Clip("maze music 1");
        gm.gameMusic2 = Clip("maze music 2");
        gm.gameMusic3 = Clip("maze music 3");
        gm.butSound = click;
        gm.skyColor = new Color(0.5f, 0.7f, 1f);
        gm.darkColor = new Color(0.1f, 0.1f, 0.2f);
        Add<UnityAnalyticsInit>("Analytics");
    }

    static void MainMenu()
    {
        var menu = Add<MainMenu>("MainMenu");
        menu.gameObject.AddComponent<Animator>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.butSound = click;
        menu.sceneLight = Add<Light>("Directional Light");
        menu.creditDialog = Obj("CreditDialog", false);
        menu.rateDialog = Obj("RateDialog", false);
        menu.rate_but = Obj("RateButton", false);
        var gps = Add<GPSButtonScript>("GPSButton");
        gps.gameObject.AddComponent<Image>();
        gps.loggedIn = Sprite("logged in");
        gps.loggedOut = Sprite("logged out");
        gps.stateText = Label("GPSText");
        // Clicks on the GPS button go to the MainMenu object, not to the button, so "click
        // GPSButton <method>" calls the method on MainMenu.
        clickTargets[gps.gameObject] = menu.gameObject;
        AddSoundButtons(menu.gameObject);
        var cloud = Add<CloudMover>("Cloud");
        cloud.speed = -20f;
        cloud.maxLeft = -300f;
        cloud.spawnHere = 300f;
        Add<StarScript>("Star").rotation = 45f;
        Label<ScoreText>("Jewels");
        Label<DebuggerScript>("Debugger");
        Label<FPSDisplayScriptOK>("FPS");
    }

    static void Options()
    {
        var options = Add<Options>("Options");
        options.gameObject.AddComponent<Animator>();
        options.gameObject.AddComponent<AudioSource>();
        // The Slider sits on the Options object itself, and that object has no clickTargets entry.
        // So "click Options <method> 0.5" sets this slider to 0.5 and sends the method to Options
        // with that value.
        options.slidi = options.gameObject.AddComponent<Slider>();
        options.butSound = click;
        var graph = Add<GraphOptions>("GraphOptions");
        graph.sceneLight = Add<Light>("Directional Light");
        graph.lowText = Label("LowBox");
        graph.medText = Label("MedBox");
        graph.highText = Label("HighBox");
        graph.shadowText = Label("ShadowBox");
        graph.onOrOff = Label("ShadowState");
        graph.easyText = Label("EasyBox");
        graph.easyOn = Label("EasyState");
        graph.cTypeA = Label("ControlA");
        graph.cTypeB = Label("ControlB");
        graph.debugText = Label("DebugText");
        AddSoundButtons(options.gameObject);
    }

    static void StageSelect()
    {
        var select = Add<StageSelect>("StageSelect");
        select.gameObject.AddComponent<Animator>();
        select.gameObject.AddComponent<AudioSource>();
        select.butSound = click;
        select.directionalLight = true;
        select.sceneLight = Add<Light>("Directional Light");
        select.easyText = Label("EasyBox");
        select.easyOn = Label("EasyState");
        // The star buttons of the first world; the first one's previous stage is a placeholder with a star.
        var dummy = Obj("StarDummy", false);
        var prevStars = dummy.AddComponent<stButStars>();
        prevStars.isDummy = true;
        prevStars.nrOfStars = 1;
        var prevDisplay = dummy.AddComponent<StarDisplay>();
        prevDisplay.nrofstars = 1;
        // Stages 8 to 10 are the mazes of the first world. Each pass links the new button and
        // display to those of the pass before, so 9 points back at 8, and 8 at the placeholder.
        for (int n = 8; n <= 10; n++)
        {
            var stars = Add<stButStars>("StarButton" + n);
            stars.gameObject.AddComponent<Image>();
            stars.gameObject.AddComponent<AudioSource>();
            stars.stageNr = n.ToString();
            stars.stageNo = n;
            stars.prevStage = prevStars;
            stars.star1 = Sprite("1 star");
            stars.star2 = Sprite("2 stars");
            stars.star3 = Sprite("3 stars");
            var button = stars.gameObject.AddComponent<StageButton>();
            button.starImg = stars;
            button.butSound = click;
            button.lockedCol = grey;
            var display = Add<StarDisplay>("Stars" + n);
            display.gameObject.AddComponent<SpriteRenderer>();
            display.stageNr = "stage" + n;
            display.stageInt = n;
            display.prevStage = prevDisplay;
            display.star1 = stars.star1;
            display.star2 = stars.star2;
            display.star3 = stars.star3;
            display.locked = Sprite("locked");
            prevStars = stars;
            prevDisplay = display;
        }
    }

    static void World(int index)
    {
        var select = Add<SelectAMaze>("MazeSelect");
        select.gameObject.AddComponent<Animator>();
        select.gameObject.AddComponent<AudioSource>();
        select.butSound = click;
        select.directionalLight = true;
        select.blacksky = index == 5;
        select.sceneLight = Add<Light>("Directional Light");
        // Three mazes per world: SkyWorld (4) gets 8–10, DarkWorld (5) 11–13, OasisWorld (6) 14–16
        // and insane (7) 17–19. Together these cover exactly the range 8–19 that Build sends to
        // Maze.
        int first = 8 + (index - 4) * 3;
        StageButtonScript prev = null;
        for (int n = first; n < first + 3; n++)
        {
            var button = Add<StageButtonScript>("Maze" + n);
            button.gameObject.AddComponent<Image>();
            // Only the first button has firstStage set, and its prevStage stays null. Each later
            // button points at the one before it.
            button.firstStage = n == first;
            button.mazeNr = n;
            button.mazeSelector = select;
            button.prevStage = prev;
            // For maze n, the button's label and images are found under names built from n, e.g.
            // Maze13Time, Maze13Lock and Maze13Picture.
            button.bestTime = Label("Maze" + n + "Time");
            button.butImage2 = Add<Image>("Maze" + n + "Lock");
            button.stageImage = Add<Image>("Maze" + n + "Picture");
            button.enabledCol = white;
            button.disabledCol = grey;
            prev = button;
        }
        Add<SCRIPTI>("SCRIPTI");
    }

    static void Maze(int index)
    {
        var hud = Add<GameHUD>("GameHUD");
        hud.gameObject.AddComponent<AudioSource>();
        hud.butSound = click;
        hud.winSound = Clip("win");
        hud.stageExit = Clip("exit");
        hud.stageGameOver = Clip("game over");
        // Cycles through the three songs by index: Maze8 gives 1 + 2 = 3, Maze9 gives 1, and
        // Maze10 gives 2.
        hud.songNr = 1 + index % 3;
        hud.leaderboard = "LEADERBOARD_ID_" + index;
        hud.loadingScreen = Obj("LoadingScreen", false);
        hud.loadani = hud.loadingScreen.AddComponent<Animator>();
        hud.timPromo = Obj("Promo");
        hud.easyModeText = Obj("EasyModeText");
        hud.readyText = Obj("Ready", false);
        hud.goText = Obj("Go", false);
        hud.rate_pause = Obj("RatePause", false);
        hud.rate_end = Obj("RateEnd", false);
        hud.topBar = Obj("TopBar");
        hud.topBar.AddComponent<Animator>();
        hud.stageclearScreen = Obj("StageClear", false);
        hud.clearTime = Obj("ClearTime", false);
        hud.insertTimeHere = Label("ClearTimeText");
        hud.oldBestTime = Label("OldBestTime");
        hud.newBestTime = Obj("NewBestTime", false);
        hud.timeSubmited = Obj("TimeSubmitted", false);
        hud.ct_dual = Obj("DualSticks");
        hud.joyBase = Add<Image>("JoyBase");
        hud.joycamBase = Add<Image>("JoyCamBase");
        hud.joyMove = Add<Image>("JoyMove");
        hud.joyCam = Add<Image>("JoyCam");
        hud.buttonHandle = Add<ButtonHandler>("Jump");
        hud.jumpButton = hud.buttonHandle.gameObject.AddComponent<Image>();
        hud.buttonHandle.gameObject.AddComponent<DoubleTap>();
        hud.ct_touchpad = Obj("Touchpad", false);
        hud.touchMove = Add<Image>("TouchMove", false);
        hud.touchLook = Add<Image>("TouchLook", false);
        hud.touchJump = Add<ButtonHandler>("TouchJump", false);
        var wind = Add<WindAmbient>("Wind");
        wind.windAmbient = Clip("wind");
        // The sound plays from the Wind object but the HUD holds the reference. It starts
        // disabled, with the wind clip already set.
        hud.windAmbient = wind.gameObject.AddComponent<AudioSource>();
        hud.windAmbient.clip = wind.windAmbient;
        hud.windAmbient.enabled = false;
        // An inactive object carrying an AudioSource, a StarSound with the wush clip and a
        // one-second DelayedKill. The HUD only keeps a reference to it.
        var wush = Obj("Wush", false);
        wush.AddComponent<AudioSource>();
        wush.AddComponent<DelayedKill>().killDelay = 1f;
        wush.AddComponent<StarSound>().starSound = Clip("wush");
        hud.wushSound = wush;
        // Named "Player", the name that Program's enter command sends OnTriggerEnter to.
        hud.player = Add<FirstPersonController>("Player");
        hud.player.m_RunSpeed = 6.5f;
        hud.player.gameObject.AddComponent<PlayerCollision>();
        hud.player.gameObject.AddComponent<Collider>();
        var exit = Add<Collider>("Exit");
        // Exit has a Collider, so "enter Exit" sends OnTriggerEnter to Player with it. EasyExit
        // has none, so "enter EasyExit" prints "no trigger EasyExit".
        exit.gameObject.tag = "Exit";
        Obj("EasyExit").tag = "Easy";
        Add<Light>("Directional Light");
        Add<LevelScores>("LevelScores");
        var timer = Add<TimerScript>("Timer");
        timer.gameObject.AddComponent<Animator>();
        timer.text_min = Label("TimerMin");
        timer.text_sec = Label("TimerSec");
        timer.text_ms = Label("TimerMs");
        var pause = Add<PauseScreen>("PauseScreen", false);
        hud.pauseScreen = pause.gameObject;
        // Slots 0–6 run left to right. ButCont gets size 3, ButRetr 2, ButRateGUI, ButMain and
        // ButStSel 1, and ButMusicGUI and ButSoundGUI 0.
        pause.butCont = TouchButton("ButCont", 0, 3, pause.transform);
        pause.butRetr = TouchButton("ButRetr", 1, 2, pause.transform);
        pause.butRate = TouchButton("ButRateGUI", 2, 1, pause.transform);
        pause.butMain = TouchButton("ButMain", 3, 1, pause.transform);
        pause.butStSel = TouchButton("ButStSel", 4, 1, pause.transform);
        pause.butMusic = TouchButton("ButMusicGUI", 5, 0, pause.transform);
        pause.butSound = TouchButton("ButSoundGUI", 6, 0, pause.transform);
        var joystick = Add<JoyStick>("JoyStick");
        // The inset covers x and y from 0 to 300, so HitTest is true for a touch at (100, 100).
        joystick.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 300f, 300f);
        Label<LifeCounter>("Lives");
        Label<DeathCount>("Deaths");
        Label<FPSDisplayScript>("FPS");
        var miniMap = Add<FollowPlayer>("MiniMapCamera");
        miniMap.player = hud.player.transform;
        miniMap.offset = new Vector3(0f, 30f, 0f);
        Add<FollowCam>("PlayerCamera").target = hud.player.transform;
        AddSoundButtons(hud.gameObject);
    }

    /// <summary>A touch button of the parent, in a row along the top of the screen; size 0 very small, 1 small, 2 big, 3 very big.</summary>
    static GUI_ButtonSmall TouchButton(string name, int slot, int size, Transform parent)
    {
        var button = Add<GUI_ButtonSmall>(name);
        button.transform.parent = parent;
        button.gameObject.AddComponent<Animator>();
        button.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(400f + slot * 200f, 900f, 150f, 150f);
        button.verySmallButton = size == 0;
        button.smallButton = size == 1;
        button.bigButton = size == 2;
        button.veryBig = size == 3;
        return button;
    }

    /// <summary>
    /// Makes MusicButton and SoundButton, each with sprites named like "music on" and "music off",
    /// and routes both buttons' clicks to target.
    /// </summary>
    static void AddSoundButtons(GameObject target)
    {
        foreach (bool music in new[] { true, false })
        {
            string kind = music ? "Music" : "Sound";
            var button = Add<SoundButtons>(kind + "Button");
            button.gameObject.AddComponent<Image>();
            button.isMusic = music;
            button.isSound = !music;
            button.onSprite = Sprite(kind.ToLower() + " on");
            button.offSprite = Sprite(kind.ToLower() + " off");
            clickTargets[button.gameObject] = target;
        }
    }

    static GameObject Obj(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Every component gets an object of its own, named so that GameObject.Find and the commands
    /// can reach it. Pass active as false for objects that start hidden.
    /// </summary>
    static T Add<T>(string name, bool active = true) where T : Component, new()
    {
        return Obj(name, active).AddComponent<T>();
    }

    static Text Label(string name)
    {
        return Add<Text>(name);
    }

    static T Label<T>(string name) where T : Component, new()
    {
        var label = Add<Text>(name);
        return label.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Each call makes a new object carrying only the name, so two calls with the same name give
    /// different sprites.
    /// </summary>
    static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}

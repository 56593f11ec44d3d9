/*
 * Runs the menu scripts: the tap_to_continue splash, the gamemanagernew main menu with its level
 * and lock buttons, the hunt_choice GUI and the animm cutscene. Keys, clicks at screen fractions
 * and EngineHost.Click on a uGUI Button drive them, and checks read the recorded screen lines,
 * PlayerPrefs, button and panel states and the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void SplashCoversScreenAndAnyKeyLoadsScene1()
    {
        PlayerPrefs.SetString("MusicOn", "True");
        GameObject splash = Obj("splash");
        AudioSource music = splash.AddComponent<AudioSource>();
        splash.AddComponent<tap_to_continue>().tap_to_cont = Art<Texture>("tap");
        Frame();
        Assert.True(music.enabled);
        // The recorded screen holds exactly one line: the splash texture drawn at the origin over
        // the whole 1024x768 screen.
        Assert.Equal(new[] { "texture tap at 0,0 1024x768" }, EngineHost.screen);
        Assert.Equal(0, Application.loadedLevel);
        Key(KeyCode.Space);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SplashMusicIsOffUnlessThePrefIsExactlyTrue()
    {
        // A lowercase "true" leaves the music disabled; only "True" turns it on.
        PlayerPrefs.SetString("MusicOn", "true");
        GameObject splash = Obj("splash");
        AudioSource music = splash.AddComponent<AudioSource>();
        splash.AddComponent<tap_to_continue>();
        Frame();
        Assert.False(music.enabled);
    }

    /// <summary>
    /// Ten level buttons and ten lock buttons, each on its own object, plus the start and level
    /// panels.
    /// </summary>
    gamemanagernew Menu()
    {
        gamemanagernew menu = Obj("menu").AddComponent<gamemanagernew>();
        menu.start = Obj("start panel");
        menu.level = Obj("level panel");
        menu.butt = new Button[10];
        menu.lockbutt = new Button[10];
        for (int i = 0; i < 10; i++)
        {
            menu.butt[i] = Obj("level").AddComponent<Button>();
            menu.lockbutt[i] = Obj("lock").AddComponent<Button>();
        }
        return menu;
    }

    /// <summary>
    /// Each level must show exactly one of its open and lock buttons (enabled and on an active
    /// object). This asserts that they differ and returns whether the open one shows.
    /// </summary>
    static bool Unlocked(gamemanagernew menu, int i)
    {
        bool open = menu.butt[i].enabled && menu.butt[i].active, locked = menu.lockbutt[i].enabled && menu.lockbutt[i].active;
        Assert.NotEqual(open, locked);
        return open;
    }

    [Fact]
    public void MainMenuPanelsGunsLevelsAndStore()
    {
        // An unlock pref of 2 opens levels 0 to 2 and locks 3 to 9.
        PlayerPrefs.SetInt("levelunlock", 2);
        gamemanagernew menu = Menu();
        Button gun3 = Obj("gun3").AddComponent<Button>();
        gun3.onClick.AddListener(menu.gun3);
        menu.butt[4].onClick.AddListener(menu.level5);
        // Button 4 is past the unlock, and clicking it leaves scene 0 loaded and the start panel
        // showing.
        EngineHost.Click(menu.butt[4]);
        Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(menu.start.activeSelf);
        Assert.False(menu.level.activeSelf);
        for (int i = 0; i < 10; i++) Assert.Equal(i <= 2, Unlocked(menu, i));

        // gun3 stores 3 and swaps the start panel for the level panel; gun2 stores 1 and gun1
        // stores 0.
        EngineHost.Click(gun3);
        Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("GunSelect"));
        Assert.True(menu.level.activeSelf);
        Assert.False(menu.start.activeSelf);
        menu.gun2();
        Assert.Equal(1, PlayerPrefs.GetInt("GunSelect"));
        menu.gun1();
        Assert.Equal(0, PlayerPrefs.GetInt("GunSelect"));

        string url = "OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer";
        Assert.Contains(url, Printed(menu.share));
        Assert.Contains(url, Printed(menu.more));
        // level4 loads scene 4, which shows after the following frame.
        menu.level4();
        Frame();
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void LevelButtonsBeyondTheFirstStayLockedWithoutThePref()
    {
        gamemanagernew menu = Menu();
        Frames(0.5f);
        Assert.True(Unlocked(menu, 0));
        for (int i = 1; i < 10; i++) Assert.False(Unlocked(menu, i));
    }

    /// <summary>
    /// Loads the scene, adds hunt_choice, and runs one frame so its first GUI is drawn before any
    /// click.
    /// </summary>
    hunt_choice Hunt(int scene)
    {
        InScene(scene);
        hunt_choice hunt = Obj("hunt").AddComponent<hunt_choice>();
        hunt.guiSkin = skin;
        Frame();
        return hunt;
    }

    [Fact]
    public void HuntChoiceOpensThePanelAndAnOpenHuntLoadsItsScene()
    {
        // With Fox3 set, scene 1 shows buttons 0, 1 and 6. The click at 70%,80% opens the panel
        // with two button 7 lines, and the click at 55%,58% loads scene 9.
        PlayerPrefs.SetInt("Fox3", 1);
        Hunt(1);
        Assert.True(Drawn("button 0") && Drawn("button 1") && Drawn("button 6"));
        Click(0.7f, 0.8f);
        Assert.True(Drawn("button 2") && Drawn("button 4"));
        Assert.Equal(2, EngineHost.screen.FindAll(l => l.StartsWith("button 7")).Count);
        Click(0.55f, 0.58f);
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void HuntChoiceBackNextAndLockedHunts()
    {
        // Back at the left edge loads scene 2 from 3, and next at the right edge loads scene 6
        // from 5.
        Hunt(3);
        Click(0.07f, 0.47f);
        Assert.Equal(2, Application.loadedLevel);
        Hunt(5);
        Click(0.9f, 0.47f);
        Assert.Equal(6, Application.loadedLevel);

        // Scene 6 draws no button 1. A choice at 70%,33% with hippo set leaves scene 6 loaded, and
        // back clears hippo. The click at 22%,32% on the reopened panel loads scene 27.
        hunt_choice hippo = Hunt(6);
        Assert.False(Drawn("button 1"));
        Click(0.9f, 0.47f);
        Click(0.7f, 0.8f);
        Assert.True(hippo.hippo);
        Click(0.3f, 0.7f);
        Click(0.55f, 0.58f);
        Click(0.7f, 0.33f);
        Assert.Equal(6, Application.loadedLevel);
        Click(0.07f, 0.87f);
        Assert.False(hippo.hippo);
        Click(0.7f, 0.8f);
        Click(0.22f, 0.32f);
        Assert.Equal(27, Application.loadedLevel);
    }

    [Fact]
    public void CutsceneLoadsScene2After15sOrSkipLoadsScene3()
    {
        // No scene loads before 14.9 s, and scene 2 loads by 15.1 s. On a second cutscene, the
        // skip button at 80%,75% loads scene 3 at once.
        Obj("cutscene").AddComponent<animm>().guiSkin = skin;
        Frames(14.9f);
        Assert.Equal(0, Application.loadedLevel);
        Frames(0.2f);
        Assert.Equal(2, Application.loadedLevel);
        Obj("cutscene").AddComponent<animm>().guiSkin = skin;
        Frame();
        Click(0.8f, 0.75f);
        Assert.Equal(3, Application.loadedLevel);
    }
}

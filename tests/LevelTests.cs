/*
 * Runs the level scripts in loaded scenes: the TimerClass3, 4 and 5 level timers, the Score HUD
 * with its pause menu, and Sounds. Results are read back from the GUI lines the host records
 * (Drawn matches a prefix such as "button 11"), from PlayerPrefs and from Application.loadedLevel.
 * Clicks are screen fractions aimed at the buttons the scripts lay out. Timer fields such as
 * myTimer, levelRestart, enemyLength and min are static, so they carry over between scenes within
 * a case and are set directly to force time-outs, bonuses or clears.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
    /// <summary>
    /// Registers build index 0 as "DuckMenu" with a loader that builds nothing, loads the given
    /// scene, then adds a TimerClass3 with its player, camera and skin.
    /// </summary>
    TimerClass3 Level1(int scene)
    {
        EngineHost.AddScene(0, "DuckMenu", () => { });
        InScene(scene);
        return Timer<TimerClass3>();
    }

    [Fact]
    public void Level1CountsDownAndIsClearedOnceNoEnemyIsLeft()
    {
        TimerClass3 timer = Level1(1);
        GameObject fox = Obj("fox");
        fox.tag = "Enemy";
        Frame();
        Assert.True(Drawn("label 15 \"08:19:96\""));
        // While an object tagged Enemy exists, 3 s pass without the clear screen's button 11.
        Frames(3);
        Assert.False(Drawn("button 11"));

        // Once the last enemy is gone, nothing shows at 1.9 s, and by 2.1 s the clear screen shows
        // with its prefs written, the camera on and the player off.
        Object.Destroy(fox);
        Frames(1.9f);
        Assert.False(timer.next);
        Frames(0.2f);
        Assert.True(Drawn("button 11") && Drawn("button 9"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelunlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Completed"));
        Assert.Equal(1, PlayerPrefs.GetInt("max_levels"));
        Assert.Equal(1, PlayerPrefs.GetInt("done1"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelClear"));
        Assert.Equal(1, PlayerPrefs.GetInt("paused"));
        Assert.True(timer.cam.activeSelf);
        Assert.False(timer.player.activeSelf);

        // The centre button at 55% height resets Status5.died, and about 2 s later scene 2 loads.
        Status5.died = 4;
        Click(0.5f, 0.55f);
        Assert.Equal(0, Status5.died);
        Frames(2.1f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Level1FailsAtTimeOutUnlessSixDiedAndAtZeroHealth()
    {
        TimerClass3 timer = Level1(1);
        Obj("fox").tag = "Enemy";
        Frame();
        // With Status5.died at 6, an expired timer shows no fail screen; at 0 the next frame shows
        // button 10.
        Status5.died = 6;
        TimerClass3.myTimer = 0.01f;
        Frame();
        Assert.False(Drawn("button 10"));
        Status5.died = 0;
        Frame();
        Assert.True(Drawn("button 10"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
        // The restart button sets the static levelRestart and reloads scene 1. The reload destroys
        // the old timer, which then compares equal to null through the engine's == operator.
        Click(0.5f, 0.55f);
        Assert.True(TimerClass3.levelRestart);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(timer == null);

        Level1(3);
        Obj("fox").tag = "Enemy";
        // In scene 3, zero health fails the level even with died at 6, so that count only holds
        // off the time-out. The button at 72% loads scene 0.
        Status5.died = 6;
        Frame();
        health.hp = 0;
        Frame();
        Assert.True(Drawn("button 10"));
        Click(0.5f, 0.72f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Level1BonusLabelObjectiveScreenAndLastLevelWrapsToMenu()
    {
        TimerClass3 timer = Level1(10);
        Obj("fox").tag = "Enemy";
        Frame();
        // Raising min shows the bonus label, and the flag is cleared within 3.1 s.
        TimerClass3.min = true;
        Frame();
        Assert.True(Drawn("label 15 \"4 Seconds Added\""));
        Frames(3.1f);
        Assert.False(TimerClass3.min);

        GameObject.Destroy(GameObject.FindGameObjectWithTag("Enemy"));
        // With level_second set, clearing shows button 1 and not 11. Its click at 65% loads scene
        // 0 about 2 s later.
        timer.level_second = true;
        Frame();
        Assert.True(Drawn("button 1") && !Drawn("button 11"));
        Click(0.5f, 0.65f);
        Frames(2.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Level2And3TimersClearAtTheirCountAndAdvance()
    {
        // Scene 2 is loaded through InScene, so the TimerClass4 built after it runs in scene 2.
        // Setting enemyLength to 12 clears the level within 2.1 s, and its next button loads scene
        // 3.
        InScene(2);
        Timer<TimerClass4>();
        Frame();
        Assert.True(Drawn("label 15 \"02:14:96\""));
        TimerClass4.enemyLength = 12;
        Frames(2.1f);
        Assert.True(Drawn("button 11"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level2Completed"));
        Assert.Equal(2, PlayerPrefs.GetInt("max_levels"));
        Click(0.5f, 0.55f);
        Frames(2.1f);
        Assert.Equal(3, Application.loadedLevel);

        // Built after the loaded scene has become 3. Here the count to clear is 18, which raises
        // max_levels to 3. The button at 85% width prints an OpenURL line, and the one at 72%
        // height loads scene 0.
        Timer<TimerClass5>();
        Frame();
        Assert.True(Drawn("label 15 \"02:29:96\""));
        TimerClass5.enemyLength = 18;
        Frames(2.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("max_levels"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Developer", Printed(() => Click(0.85f, 0.5f)));
        Click(0.5f, 0.72f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Level2NeedsExactly12IgnoresHealthAndEightDiedHoldsTimeOut()
    {
        InScene(2);
        Timer<TimerClass4>();
        Frame();
        // A count of 13 does not clear level 2, and zero health does not fail it. Status5.died at
        // 8 holds off the time-out until it is reset.
        TimerClass4.enemyLength = 13;
        health.hp = 0;
        Frames(2.1f);
        Assert.False(Drawn("button 11") || Drawn("button 10"));
        Status5.died = 8;
        TimerClass4.myTimer = 0.01f;
        Frame();
        Assert.False(Drawn("button 10"));
        Status5.died = 0;
        Frame();
        Assert.True(Drawn("button 10"));

        // The file is deleted first, so its presence shows the Z key wrote it in this run, in the
        // working directory.
        File.Delete("ScreenShot0.png");
        Key(KeyCode.Z);
        Assert.True(File.Exists("ScreenShot0.png"));
    }

    Score Hud(int scene)
    {
        InScene(scene);
        Score score = Obj("hud").AddComponent<Score>();
        score.guiSkin = skin;
        return score;
    }

    [Fact]
    public void ScoreHudAndPauseMenu()
    {
        Score.score = 99;
        // Score.score is static: the 99 set before loading scene 1 reads 0 after the first frame.
        Hud(1);
        Timer<TimerClass3>();
        Obj("fox").tag = "Enemy";
        Frame();
        Assert.Equal(0, Score.score);
        Score.score = 42;
        Score.kills = 3;
        Frame();
        // Both counters are drawn with a leading space.
        Assert.True(Drawn("label 15 \" 42\"") && Drawn("label 15 \" 3\""));

        // The button at the top right pauses the game, and the level timer then stays at the same
        // value for a whole second.
        Click(0.96f, 0.08f);
        Assert.True(Score.isPausee);
        float held = TimerClass3.myTimer;
        Frames(1);
        Assert.Equal(held, TimerClass3.myTimer);
        Click(0.5f, 0.42f);
        Assert.False(Score.isPausee);
        // Escape pauses again, and M from the pause menu loads scene 0.
        Key(KeyCode.Escape);
        Assert.True(Score.isPausee);
        Key(KeyCode.M);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void PauseRestartSetsTheTimerOfItsSceneAndReloads()
    {
        // In scene 6 the pause menu's restart sets TimerClass4.levelRestart, not TimerClass3's; in
        // scene 11 the R key sets TimerClass9's.
        Hud(6);
        Frame();
        Key(KeyCode.Escape);
        Click(0.5f, 0.56f);
        Assert.True(TimerClass4.levelRestart);
        Assert.False(TimerClass3.levelRestart);
        Assert.Equal(6, Application.loadedLevel);

        Hud(11);
        Frame();
        Key(KeyCode.Escape);
        Key(KeyCode.R);
        Assert.True(TimerClass9.levelRestart);
    }

    [Fact]
    public void ScoreIsSavedOnlyWhileATimerIsOutAndUnlocksByThreshold()
    {
        Hud(2);
        // With all ten timers above zero, a score of 400 is not saved.
        TimerClass.myTimer = TimerClass1.myTimer = TimerClass2.myTimer = TimerClass3.myTimer = TimerClass4.myTimer = 1;
        TimerClass5.myTimer = TimerClass6.myTimer = TimerClass7.myTimer = TimerClass8.myTimer = TimerClass9.myTimer = 1;
        Frame();
        Score.score = 400;
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Sscore"));
        // Once TimerClass7's timer reaches zero, 400 is saved and LevelSel10 opens, but LevelSel11
        // opens only at 520, so its threshold lies between 400 and 520.
        TimerClass7.myTimer = 0;
        Frame();
        Assert.Equal(400, PlayerPrefs.GetInt("Sscore"));
        Assert.Equal(10, PlayerPrefs.GetInt("LevelSel10"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelSel11"));
        Score.score = 520;
        Frame();
        Assert.Equal(11, PlayerPrefs.GetInt("LevelSel11"));

        // PlayerPrefs survive the reload (only the constructor clears them), so a new HUD in scene
        // 2 reads the saved 520 back into Score.score.
        Hud(2);
        Score.score = 0;
        Frame();
        Assert.Equal(520, Score.score);
    }

    [Fact]
    public void MusicSwitchesByTimeAndMenuSongWhenTimerRunsLow()
    {
        InScene(1);
        TimerClass3.myTimer = 100;
        Sounds music = Obj("music").AddComponent<Sounds>();
        GameObject[] all = { music.sound = Obj("s0"), music.sound1 = Obj("s1"), music.sound2 = Obj("s2"), music.sound3 = Obj("s3"), music.soundMenu = Obj("menu") };
        // One digit for each of the five song objects in order (s0, s1, s2, s3, menu); 1 means
        // active.
        string On() { return string.Join("", System.Array.ConvertAll(all, o => o.activeSelf ? "1" : "0")); }
        Frame();
        Assert.Equal("10000", On());
        // The pattern after 1 frame, then 6, 6, 5 and 6 s more: 10000, 11000, 00100, 01010, 11010.
        // With TimerClass3 at 25 in scene 1, the menu song comes on too.
        Frames(6);
        Assert.Equal("11000", On());
        Frames(6);
        Assert.Equal("00100", On());
        Frames(5);
        Assert.Equal("01010", On());
        Frames(6);
        Assert.Equal("11010", On());
        TimerClass3.myTimer = 25;
        Frame();
        Assert.Equal("11011", On());
    }

    [Fact]
    public void MenuSongFollowsTheTimerOfTheLoadedScene()
    {
        // In scene 6 the menu song follows TimerClass8, not TimerClass3 at 10: it is off at 46 and
        // on at 45.
        InScene(6);
        TimerClass3.myTimer = 10;
        TimerClass8.myTimer = 46;
        Sounds music = Obj("music").AddComponent<Sounds>();
        music.sound = music.sound1 = music.sound2 = music.sound3 = Obj("song");
        music.soundMenu = Obj("menu");
        Frame();
        Assert.False(music.soundMenu.activeSelf);
        TimerClass8.myTimer = 45;
        Frame();
        Assert.True(music.soundMenu.activeSelf);
    }
}

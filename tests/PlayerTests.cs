/*
 * Tests that drive the game's components through simulated frames, screen clicks and key presses,
 * then check what is visible afterwards: bar fill amounts, which components are enabled, camera
 * field of view, textures drawn, files written and the animation playing. Several values are
 * static and shared across all instances and tests (health.hp, FPSInputController.attack,
 * Score.isPausee), so a test that changes one of them must leave it as it expects to find it.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : EngineTest
{
    [Fact]
    public void HealthStartsAtAwakeAndBothBarsFollowIt()
    {
        GameObject player = new GameObject("player");
        // Unity defers Awake on an inactive object until it is activated, so starthealth and the
        // bar are assigned before health's Awake can read them; activating at the end triggers it.
        player.SetActive(false);
        health life = player.AddComponent<health>();
        life.starthealth = 0.8f;
        life.healthbar = Obj("bar").AddComponent<Image>();
        healthbar second = player.AddComponent<healthbar>();
        second.bar = Obj("bar").AddComponent<Image>();
        player.SetActive(true);
        Assert.Equal(0.8f, health.hp);
        Assert.Equal(0.8f, life.healthbar.fillAmount);
        // hp is static, so writing it through the type is enough for both the health component and
        // the separate healthbar to show 0.3 after one frame.
        health.hp = 0.3f;
        Frame();
        Assert.Equal(0.3f, life.healthbar.fillAmount);
        Assert.Equal(0.3f, second.bar.fillAmount);
    }

    [Fact]
    public void AnimalsChaseAfterTheFirstShot()
    {
        GameObject player = Obj("player");
        player.AddComponent<FPSInputController>();
        GameObject fox = Obj("fox", 20);
        PatrolBehavior patrol = Patrol(fox);
        NevMesh chase = fox.AddComponent<NevMesh>();
        chase.target = player;
        chase.speed = 3;
        activation_nev wake = fox.AddComponent<activation_nev>();
        wake.nmesh = chase;
        wake.pbehavior = patrol;
        NevMesh idleChase = Obj("boar").AddComponent<NevMesh>();
        idleChase.gameObject.AddComponent<activation_nevIdle>().nmesh = idleChase;
        NevMeshInstan spawnedChase = Obj("stag").AddComponent<NevMeshInstan>();
        spawnedChase.gameObject.AddComponent<activation_nevInstan>().nmesh = spawnedChase;
        Frames(1);
        // Before any shot, all three chase variants stay disabled and the patrol keeps running.
        Assert.False(chase.enabled || idleChase.enabled || spawnedChase.enabled);
        Assert.True(patrol.enabled);

        // A single click at the screen centre counts as the first shot; one frame later every
        // chase variant is enabled and the patrol is switched off.
        Click(0.5f, 0.5f);
        Frame();
        Assert.True(chase.enabled && idleChase.enabled && spawnedChase.enabled);
        Assert.False(patrol.enabled);
        float z = fox.transform.position.z;
        Frame();
        // At speed 3 the fox is expected to move 0.1 toward lower z in one frame, checked to three
        // decimals.
        Assert.Equal(z - 0.1f, fox.transform.position.z, 3);
    }

    [Fact]
    public void AShotWhilePausedWakesNoAnimal()
    {
        Obj("player").AddComponent<FPSInputController>();
        NevMesh chase = Obj("boar").AddComponent<NevMesh>();
        chase.gameObject.AddComponent<activation_nevIdle>().nmesh = chase;
        Frame();
        // The pause flag is set only around the click and cleared before the frames run, so the
        // check shows the click itself was ignored rather than frames being frozen.
        Score.isPausee = true;
        Click(0.5f, 0.5f);
        Score.isPausee = false;
        Frames(1);
        Assert.False(FPSInputController.attack || chase.enabled);
    }

    [Fact]
    public void SniperScopeAlternatesOnZ()
    {
        snipergun sniper = Obj("sniper").AddComponent<snipergun>();
        sniper.cam = Obj("camera").AddComponent<Camera>();
        sniper.gun = Obj("gun");
        sniper.hand = Obj("hand");
        sniper.scope = Art<Texture>("scope");
        Frame();
        // The first Z press leaves the view unzoomed at 60 with no scope; the second zooms to 15,
        // hides gun and hand and draws the scope over the full 1024x768 screen; the third restores
        // 60 and shows both again.
        Key(KeyCode.Z);
        Assert.Equal(60, sniper.cam.fieldOfView);
        Assert.False(Drawn("texture scope"));
        Key(KeyCode.Z);
        Assert.Equal(15, sniper.cam.fieldOfView);
        Assert.False(sniper.gun.activeSelf || sniper.hand.activeSelf);
        Assert.True(Drawn("texture scope at 0,0 1024x768"));
        Key(KeyCode.Z);
        Assert.Equal(60, sniper.cam.fieldOfView);
        Assert.True(sniper.gun.activeSelf && sniper.hand.activeSelf);
    }

    [Fact]
    public void IntroCameraHandsOverAfter15s()
    {
        SwitchCam intro = Obj("intro").AddComponent<SwitchCam>();
        GameObject[] all = { intro.cam1 = Obj("cam1"), intro.cam2 = Obj("cam2"), intro.Timer = Obj("timer"), intro.script = Obj("script") };
        // At 14.9 s only cam1 is active; 0.2 s later, past 15 s, cam1 is off and the other three
        // are on.
        Frames(14.9f);
        Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(all, o => o.activeSelf));
        Frames(0.2f);
        Assert.Equal(new[] { false, true, true, true }, System.Array.ConvertAll(all, o => o.activeSelf));
    }

    [Fact]
    public void FSavesDoubleSizeScreenshots()
    {
        Obj("camera").AddComponent<takeScreenshot>();
        // Deleting the file first ensures the bytes read below come from this key press.
        File.Delete("Screenshot1.png");
        Assert.Contains("Screen = 1", Printed(() => Key(KeyCode.F)));
        byte[] png = File.ReadAllBytes("Screenshot1.png");
        // In a PNG, the IHDR width is a big-endian integer at bytes 16 to 19 and the height at
        // bytes 20 to 23; 2048 by 1536 is twice the 1024 by 768 screen.
        Assert.Equal(2048, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
        Assert.Equal(1536, png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
    }

    [Fact]
    public void DuckFliesItsLegsThenDies()
    {
        GameObject duck = Obj("duck");
        Animation clips = duck.AddComponent<Animation>();
        animationScript flight = duck.AddComponent<animationScript>();
        flight.target = Obj("target", 2).transform;
        flight.target2 = Obj("target2", 4).transform;
        flight.speed = 6;
        flight.deathAnim = Art<AnimationClip>("death");
        flight.fly = Art<AnimationClip>("fly");
        flight.idle = Art<AnimationClip>("idle");
        Frame();
        // The duck starts on death, switches to fly by 9/30 s, reaches target2 at z 4 and idles by
        // 19/30 s, is still idle 0.9 s later, and plays death again after one more second.
        Assert.True(clips.IsPlaying("death"));
        Frames(9 / 30f);
        Assert.True(clips.IsPlaying("fly"));
        Frames(10 / 30f);
        Assert.Equal(4, duck.transform.position.z, 3);
        Assert.True(clips.IsPlaying("idle"));
        Frames(0.9f);
        Assert.True(clips.IsPlaying("idle"));
        Frames(1);
        Assert.True(clips.IsPlaying("death"));
    }

    [Fact]
    public void FallingDuckTurns70DegreesASecond()
    {
        GameObject duck = Obj("duck");
        duck.AddComponent<duck_falingg>();
        Frames(1);
        // One second of falling rotates the duck 70 degrees around z.
        Assert.Equal(70, duck.transform.eulerAngles.z, 2);
    }
}

/*
 * Runs the dragon scripts on a bare engine, one 1/30 s frame at a time. Attacker and Repeater
 * attach and wire dragonattack or dragonsattackmore, and Patrol from EngineTest adds a walk
 * between two points. Each case builds its objects, runs frames, then checks positions, playing
 * clips, fire visibility, enabled flags and the static health.hp. The EngineTest constructor
 * resets health and a few flags, but not switchdragon.switch1 or the dragonground, patrol22 and
 * dragonground1 flags, so each case sets those statics itself before its first frame.
 */
using UnityEngine;
using Xunit;

public class DragonTests : EngineTest
{
    /// <summary>
    /// Two clips, a fire object, 0.25 damage per strike and speed 30. At 30 units/s a dragon moves
    /// 1 unit per 1/30 s frame, and health drops in steps of 0.25.
    /// </summary>
    static dragonattack Attacker(GameObject dragon, GameObject target)
    {
        dragonattack attack = dragon.AddComponent<dragonattack>();
        attack.target = target;
        attack.patrolAttackAnimationList = new[] { Art<AnimationClip>("bite"), Art<AnimationClip>("breath") };
        attack.fire = Obj("fire");
        attack.playerdemage = 0.25f;
        attack.speed = 30;
        return attack;
    }

    /// <summary>
    /// One clip and 0.1 damage per strike, so health reads 0.9, then 0.8.
    /// </summary>
    static dragonsattackmore Repeater(GameObject dragon, GameObject target)
    {
        dragonsattackmore attack = dragon.AddComponent<dragonsattackmore>();
        attack.target = target;
        attack.patrolAttackAnimationList = new[] { Art<AnimationClip>("bite") };
        attack.fire = Obj("fire");
        attack.demage = 0.1f;
        attack.speed = 30;
        return attack;
    }

    [Fact]
    public void DragonFliesInStrikesAndStrikesAgainAfterFun()
    {
        GameObject player = Obj("player");
        GameObject dragon = Obj("dragon", 50);
        Animation clips = dragon.AddComponent<Animation>();
        dragonattack attack = Attacker(dragon, player);
        // switch1 is static and no constructor resets it, so it starts false here; it must read
        // true after the first attack.
        switchdragon.switch1 = false;
        Frame();
        // Starting at z 50 with the player at 0, one frame at 30 units/s brings the dragon to 49,
        // compared to 3 decimals.
        Assert.Equal(49, dragon.transform.position.z, 3);
        while (Vector3.Distance(dragon.transform.position, player.transform.position) >= 30) Frame();
        Frame();
        Assert.True(attack.fire.activeSelf && clips.IsPlaying("breath"));
        // Health is still 1 for 1.4 s after the fire appears and is 0.75 by 1.6 s, so the first
        // strike lands in that window.
        Frames(1.4f);
        Assert.Equal(1, health.hp);
        Frames(0.2f);
        Assert.Equal(0.75f, health.hp);
        // After 3.5 s more the fire is off and switch1 is true. The attack starts again within
        // another 2.1 s, and its strike takes health to 0.5.
        Frames(3.5f);
        Assert.False(attack.fire.activeSelf);
        Assert.True(switchdragon.switch1);
        Frames(2.1f);
        Assert.True(attack.fire.activeSelf);
        Frames(1.6f);
        Assert.Equal(0.5f, health.hp);
    }

    [Fact]
    public void RepeatedAttackEveryFiveSecondsWhileInRange()
    {
        GameObject player = Obj("player");
        // Starting 40 away, the dragon moves 1 unit a frame while still at least 30 away: 40, 39 …
        // 30, then 29, where it stops. After 11 frames it is at z 29, and Frames(1) leaves it
        // there.
        GameObject dragon = Obj("dragon", 40);
        dragon.AddComponent<Animation>();
        dragonsattackmore attack = Repeater(dragon, player);
        Frames(1);
        Assert.Equal(29, dragon.transform.position.z, 3);
        // The first strike comes within the first second, and the next comes 5 s later (0.9, then
        // 0.8).
        Assert.Equal(0.9f, health.hp, 3);
        Assert.True(attack.fire.activeSelf);
        Frames(5);
        Assert.Equal(0.8f, health.hp, 3);
        // Moving the player 100 away puts the fire out within one frame.
        player.transform.position = new Vector3(0, 0, 100);
        Frame();
        Assert.False(attack.fire.activeSelf);
    }

    [Fact]
    public void PatrolWaitsAtPointsSpeedsUpAfterAShotAndHandsOver()
    {
        GameObject wolf = Obj("wolf");
        PatrolBehavior patrol = Patrol(wolf);
        // The walk covers 0.5 units in one frame (15 units/s) toward the first point, 10 ahead.
        Frame();
        Assert.Equal(0.5f, wolf.transform.position.z, 3);
        Assert.True(wolf.GetComponent<Animation>().IsPlaying("walk"));
        // After 19/30 s more (20 frames of 0.5 in all) the wolf is at z 10 and idles there.
        Frames(19 / 30f);
        Assert.Equal(10, wolf.transform.position.z, 3);
        Assert.True(wolf.GetComponent<Animation>().IsPlaying("idle"));
        Frame();
        // While the wolf waits at the point, its rigidbody's constraints are set to the value 126.
        Assert.Equal((RigidbodyConstraints)126, wolf.GetComponent<Rigidbody>().constraints);
        // A pause holds it at the point for 2 s. Unpaused, the 1 s wait ends within 1.1 s and the
        // walk back resumes.
        Score.isPausee = true;
        Frames(2);
        Assert.Equal(10, wolf.transform.position.z, 3);
        Score.isPausee = false;
        Frames(1.1f);
        Assert.True(wolf.GetComponent<Animation>().IsPlaying("walk"));
        float z = wolf.transform.position.z;
        // With the player's attack flag set, one frame moves the wolf 1.25 back toward z 0, 2.5
        // times its usual 0.5 step.
        FPSInputController.attack = true;
        Frame();
        Assert.Equal(z - 1.25f, wolf.transform.position.z, 3);

        // PatrolBehavior1 reuses the wolf's points at z 10 and 0 and walks at 14 units/s, reaching
        // z 10 within the first second.
        GameObject dragon = Obj("dragon");
        PatrolBehavior1 first = dragon.AddComponent<PatrolBehavior1>();
        first.patrolPoints = patrol.patrolPoints;
        first.patrolWalkAnimationList = first.patrolIdleAnimationList = patrol.patrolWalkAnimationList;
        first.dragon = dragon;
        first.countvar = 2;
        dragon.AddComponent<Animation>();
        dragon.AddComponent<Rigidbody>();
        // The player is 500 away, so the dragonsattackmore added here is out of range when it
        // takes over.
        dragonsattackmore then = Repeater(dragon, Obj("player", 500));
        first.patrolWalkSpeed = 14;
        first.delayAtPatrolPointMin = first.delayAtPatrolPointMax = 5;
        Frames(1);
        Assert.Equal(10, dragon.transform.position.z, 3);
        // The handover comes between 1.9 and 2.1 s after the setup, well before the 5 s wait at
        // the point ends.
        Frames(0.9f);
        Assert.True(first.enabled && !then.enabled);
        Frames(0.2f);
        Assert.True(then.enabled && !first.enabled);
    }

    [Fact]
    public void OnlyTheCurrentDragonAttacksAndTheNextTakesOver()
    {
        // The player is 500 behind both dragons, so neither reaches striking range. Only the
        // handover between dragons is checked.
        GameObject player = Obj("player", -500);
        GameObject[] dragons = { Obj("dragon0"), Obj("dragon1") };
        foreach (GameObject dragon in dragons)
        {
            Patrol(dragon);
            Attacker(dragon, player);
        }
        // The switch sits on the first dragon, which is also its dragon1, with countvar3 1. The
        // queue object lists both dragons in order.
        switchdragon queueSwitch = dragons[0].AddComponent<switchdragon>();
        queueSwitch.dragon1 = dragons[0];
        queueSwitch.countvar3 = 1;
        Obj("queue").AddComponent<enemydragon>().dragons = dragons;
        Frame();
        Assert.True(dragons[0].GetComponent<Animation>().IsPlaying("fly"));
        Assert.True(dragons[0].GetComponent<PatrolBehavior>().enabled);
        Assert.False(switchdragon.switch1);
        Frames(1.1f);
        // Within 1.1 s the first dragon leaves its patrol for the attack, while the second keeps
        // patrolling.
        Assert.True(dragons[0].GetComponent<dragonattack>().enabled && !dragons[0].GetComponent<PatrolBehavior>().enabled);
        // Raising switch1 puts the first dragon back on patrol within 0.5 s.
        switchdragon.switch1 = true;
        Frames(0.5f);
        Assert.True(dragons[0].GetComponent<PatrolBehavior>().enabled && !dragons[0].GetComponent<dragonattack>().enabled);
        Assert.True(dragons[1].GetComponent<PatrolBehavior>().enabled && !dragons[1].GetComponent<dragonattack>().enabled);
        // The stub destroys the object at once, so one frame is enough for the queue to see it
        // gone and start the second dragon's attack.
        Object.Destroy(dragons[0]);
        Frame();
        Assert.True(dragons[1].GetComponent<dragonattack>().enabled && !dragons[1].GetComponent<PatrolBehavior>().enabled);
    }

    [Fact]
    public void GroundDragonsIdleThenWalkFlyAndAttack()
    {
        GameObject player = Obj("player", -500);
        // These static flags are set before any script runs, since no constructor resets them:
        // idle true, onground and firee false.
        dragonground.onground = dragonground.firee = false;
        dragonground.idle = true;
        GameObject ground = Obj("ground");
        Animation clips = ground.AddComponent<Animation>();
        dragonground walker = ground.AddComponent<dragonground>();
        walker.walk = Art<AnimationClip>("walk");
        walker.fly = Art<AnimationClip>("fly");
        walker.idle1 = Art<AnimationClip>("idle");
        walker.dragonground1 = Obj("dragon");
        PatrolBehavior patrol = Patrol(walker.dragonground1);
        dragonattack attack = Attacker(walker.dragonground1, player);

        patrol22.onground = patrol22.firee = dragonground1.onground = dragonground1.firee = false;
        patrol22.idle = dragonground1.idle = true;
        GameObject flyer = Obj("flyer");
        Animation flyerClips = flyer.AddComponent<Animation>();
        dragonground1 takeOff = flyer.AddComponent<dragonground1>();
        takeOff.fly = walker.fly;
        takeOff.idle1 = walker.idle1;
        takeOff.dragonground11 = Obj("dragon");
        dragonsattackmore repeat = Repeater(takeOff.dragonground11, player);
        repeat.enabled = false;
        GameObject glider = Obj("glider");
        glider.AddComponent<Animation>();
        patrol22 glide = glider.AddComponent<patrol22>();
        glide.fly = walker.fly;
        glide.idle1 = walker.idle1;
        glide.dragonground11 = Obj("dragon");
        PatrolBehavior gliderPatrol = Patrol(glide.dragonground11);
        gliderPatrol.enabled = false;
        GameObject perched = Obj("perched");
        perched.AddComponent<Animation>();
        perched.AddComponent<dragonidle>().patrolIdleAnimationList = new[] { walker.idle1 };

        // With idle set, the walker, flyer and perched dragon all play idle, and the walker's
        // patrol and attack stay off.
        Frame();
        Assert.True(clips.IsPlaying("idle") && flyerClips.IsPlaying("idle") && perched.GetComponent<Animation>().IsPlaying("idle"));
        Assert.False(attack.enabled || patrol.enabled);
        // Setting onground and firee and a count of 1 on all three scripts starts them on the next
        // frame. The walker walks with its patrol, the flyer flies with its repeated attack, and
        // the glider flies with its patrol.
        dragonground.onground = dragonground.firee = patrol22.onground = patrol22.firee = dragonground1.onground = dragonground1.firee = true;
        dragonground.count = patrol22.count = dragonground1.count = 1;
        Frame();
        Assert.True(clips.IsPlaying("walk") && patrol.enabled && !attack.enabled);
        Assert.True(flyerClips.IsPlaying("fly") && repeat.enabled);
        Assert.True(glider.GetComponent<Animation>().IsPlaying("fly") && gliderPatrol.enabled);
        // The walker patrols for at least 1.4 s more; by 1.6 s it plays fly and its attack has
        // replaced the patrol.
        Frames(1.4f);
        Assert.True(patrol.enabled);
        Frames(0.2f);
        Assert.True(clips.IsPlaying("fly") && attack.enabled && !patrol.enabled);
    }
}

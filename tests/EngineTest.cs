using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a clean engine and does the host's part: builds objects as a scene would, runs frames, presses and clicks.</summary>
public abstract class EngineTest
{
    protected readonly GUISkin skin = new GUISkin();

    protected EngineTest()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        Score.isPausee = false;
        FPSInputController.attack = false;
        Status5.died = 0;
        health.hp = 1;
    }

    protected static void Frame() { EngineHost.Frame(1 / 30f); }

    protected static void Frames(float seconds) { EngineHost.Run(seconds); }

    /// <summary>Loads an empty scene of this build index, as Application.LoadLevel does at the end of a frame.</summary>
    protected static void InScene(int index)
    {
        Application.LoadLevel(index);
        EngineHost.Frame(0);
    }

    protected static void Key(KeyCode key)
    {
        EngineHost.Press(key);
        Frame();
    }

    /// <summary>Clicks at screen fractions, as the scripts lay out their GUI, in one frame.</summary>
    protected static void Click(float x, float y)
    {
        EngineHost.Click(x * Screen.width, y * Screen.height);
        Frame();
    }

    protected static bool Drawn(string line) { return EngineHost.screen.Exists(l => l.StartsWith(line)); }

    protected static T Art<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

    protected static GameObject Obj(string name, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(0, 0, z);
        return go;
    }

    protected static string Printed(Action act)
    {
        TextWriter was = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(was); }
        return output.ToString();
    }

    /// <summary>A level timer (TimerClass3, 4 or 5) with its player, end-screen camera and skin.</summary>
    protected T Timer<T>() where T : MonoBehaviour, new()
    {
        T timer = Obj("timer").AddComponent<T>();
        dynamic fields = timer;
        fields.player = Obj("player");
        fields.cam = Obj("cam");
        fields.guiSkin = skin;
        return timer;
    }

    /// <summary>A patrol between the object's place and 10 units ahead, waiting 1 s at each point.</summary>
    protected static PatrolBehavior Patrol(GameObject walker)
    {
        walker.AddComponent<Animation>();
        walker.AddComponent<Rigidbody>();
        PatrolBehavior patrol = walker.AddComponent<PatrolBehavior>();
        float z = walker.transform.position.z;
        patrol.patrolPoints = new[] { Obj("point", z + 10).transform, Obj("point", z).transform };
        patrol.patrolWalkAnimationList = new[] { Art<AnimationClip>("walk") };
        patrol.patrolIdleAnimationList = new[] { Art<AnimationClip>("idle") };
        patrol.delayAtPatrolPointMin = patrol.delayAtPatrolPointMax = 1;
        return patrol;
    }
}

// Example host. The Unity engine is not here to load scenes, so this program does the host's part:
// it builds the menu (scene 0) and level 1 (scene 1) from the project's own components, as scene
// files would hold them, with blank placeholder art, and runs frames of the engine stand-in on
// commands read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the host state in static fields: each scene builder fills buttons and inactive, and Main
/// turns each input line into host calls and one or more frames, then prints what they left behind.
/// </summary>
static class Program
{
    const string Usage = "commands: wait SECONDS | key NAME | click X Y (screen fractions 0-1) | button NAME | kill";
    /// <summary>
    /// Name-to-button table for the "button NAME" command; only MenuButton fills it, so in level 1,
    /// whose builder just clears it, every button command prints the usage.
    /// </summary>
    static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
    /// <summary>
    /// Objects made by Make that wait for Activate to switch them on together.
    /// </summary>
    static readonly List<GameObject> inactive = new List<GameObject>();

    static void Main()
    {
        EngineHost.AddScene(0, "DuckMenu", Menu);
        EngineHost.AddScene(1, "Level1", Level1);
        // LoadLevel only queues the load; Frame(0) ends by loading scene 0 and running Menu,
        // without moving the clock.
        Application.LoadLevel(0);
        EngineHost.Frame(0);
        Console.WriteLine(Usage);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so runs of spaces between words are harmless.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            // Name plus word count, e.g. "click 0.5 0.25" gives "click/3"; a command with the
            // wrong number of words matches nothing and prints the usage.
            string command = word[0] + "/" + word.Length;
            // Run steps its own frames, e.g. "wait 1" rounds 1 / (1/30) to 30 frames and "wait
            // 0.01" to none, so the extra frame below is skipped for it.
            if (command == "wait/2") EngineHost.Run(Number(word[1]));
            else if (command == "key/2" && Enum.TryParse(word[1], true, out KeyCode key)) EngineHost.Press(key);
            else if (command == "click/3") EngineHost.Click(Number(word[1]) * Screen.width, Number(word[2]) * Screen.height);
            else if (command == "button/2" && buttons.ContainsKey(word[1])) EngineHost.Click(buttons[word[1]]);
            else if (command == "kill/1") UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Enemy"));
            else
            {
                Console.WriteLine(Usage);
                continue;
            }
            // Key presses, clicks and the kill only take effect once a frame runs, and Frame
            // clears the input at its end.
            if (command != "wait/2") EngineHost.Frame(1 / 30f);
            Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
            // EngineHost.screen holds only the GUI calls of the last frame run.
            foreach (string drawn in EngineHost.screen) Console.WriteLine("  " + drawn);
            Console.WriteLine("hp " + health.hp + " score " + Score.score + " kills " + Score.kills);
        }
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse whatever the machine's locale; text that is not a number
    /// throws FormatException.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>An inactive object, so that Awake runs once the scene's fields are set and it is activated.</summary>
    static GameObject Make(string name, float x = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        // Collected so that Activate can switch it on after the builder has set every field.
        inactive.Add(go);
        go.transform.position = new Vector3(x, 0, z);
        return go;
    }

    /// <summary>
    /// A blank asset that carries only its name, which the GUI record prints and PatrolBehavior
    /// passes to CrossFade.
    /// </summary>
    static T Art<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

    static Button MenuButton(string name, gamemanagernew menu, string method)
    {
        // Unlike Make's objects, the button's object is active at once and never waits in
        // inactive.
        Button button = new GameObject(name).AddComponent<Button>();
        // The method is looked up by name through reflection when the button is clicked and
        // invoked on menu with no arguments; a null method leaves the button with no listener, as
        // for the lock buttons.
        if (method != null) button.onClick.AddListener(() => typeof(gamemanagernew).GetMethod(method).Invoke(menu, null));
        // A later button of the same name replaces the earlier one in the table.
        buttons[name] = button;
        return button;
    }

    static void Menu()
    {
        // The previous scene's objects are destroyed by the load, so their entries are dropped
        // first.
        buttons.Clear();
        GameObject manager = Make("gamemanager");
        gamemanagernew menu = manager.AddComponent<gamemanagernew>();
        menu.start = new GameObject("start panel");
        menu.level = new GameObject("level panel");
        menu.butt = new Button[10];
        menu.lockbutt = new Button[10];
        // Index i drives button "level(i+1)" and method "level(i+1)", so i = 0 wires button level1
        // to gamemanagernew.level1.
        for (int i = 0; i < 10; i++)
        {
            menu.butt[i] = MenuButton("level" + (i + 1), menu, "level" + (i + 1));
            menu.lockbutt[i] = MenuButton("lock" + (i + 1), menu, null);
        }
        // Each name is both the command name and the gamemanagernew method it invokes.
        foreach (string method in new[] { "start1", "gun1", "gun2", "gun3", "share", "more" }) MenuButton(method, menu, method);
        // Runs last, so the menu's Awake sees its panels and button arrays already set.
        Activate();
    }

    static void Activate()
    {
        foreach (GameObject go in inactive) go.SetActive(true);
        // Emptied so the next scene's Activate does not touch objects of this one.
        inactive.Clear();
    }

    static void Level1()
    {
        buttons.Clear();
        // One skin is shared by the timer and the score GUI; its custom styles are placeholders
        // that know their index.
        GUISkin skin = new GUISkin();
        GameObject player = Make("player");
        player.AddComponent<FPSInputController>();
        GameObject cam = Make("cam");

        GameObject level = Make("level");
        TimerClass3 timer = level.AddComponent<TimerClass3>();
        timer.player = player;
        timer.cam = cam;
        timer.guiSkin = skin;
        timer.time = Art<Texture>("time");
        timer.missioncomplete = Art<Texture>("missioncomplete");
        timer.levelfail = Art<Texture>("levelfail");
        Score score = level.AddComponent<Score>();
        score.guiSkin = skin;
        score.pas = Art<Texture>("pause");
        score.scoree = Art<Texture>("score");
        score.kill = Art<Texture>("kills");
        health life = level.AddComponent<health>();
        life.starthealth = 1;
        life.healthbar = new GameObject("health bar").AddComponent<Image>();
        healthbar bar = level.AddComponent<healthbar>();
        bar.bar = new GameObject("dragon health bar").AddComponent<Image>();
        snipergun sniper = level.AddComponent<snipergun>();
        sniper.cam = new GameObject("sniper camera").AddComponent<Camera>();
        sniper.gun = new GameObject("gun");
        sniper.hand = new GameObject("hand");
        sniper.scope = Art<Texture>("scope");
        Sounds sounds = level.AddComponent<Sounds>();
        sounds.sound = new GameObject("sound");
        sounds.sound1 = new GameObject("sound1");
        sounds.sound2 = new GameObject("sound2");
        sounds.sound3 = new GameObject("sound3");
        sounds.soundMenu = new GameObject("menu song");

        // Two animals: i = 0 stands at (40, 0, 60) and patrols to (40, 0, 70), i = 1 at (60, 0,
        // 60) to (60, 0, 70).
        for (int i = 0; i < 2; i++)
        {
            GameObject animal = Make("animal" + i, 40 + 20 * i, 60);
            // The tag lets the kill command find an animal.
            animal.tag = "Enemy";
            PatrolBehavior patrol = Patrol(animal, 40 + 20 * i, 60);
            NevMesh chase = animal.AddComponent<NevMesh>();
            chase.target = player;
            chase.speed = 3;
            // activation_nev is given this animal's own chase and patrol.
            activation_nev wake = animal.AddComponent<activation_nev>();
            wake.nmesh = chase;
            wake.pbehavior = patrol;
        }

        GameObject dragon = Make("dragon", -50, 80);
        Patrol(dragon, -50, 80);
        dragonattack attack = dragon.AddComponent<dragonattack>();
        attack.target = player;
        attack.patrolAttackAnimationList = new[] { Art<AnimationClip>("attack"), Art<AnimationClip>("fire attack") };
        attack.fire = new GameObject("fire");
        attack.playerdemage = 0.25f;
        attack.speed = 10;
        // switchdragon's dragon1 is the dragon it sits on.
        dragon.AddComponent<switchdragon>().dragon1 = dragon;
        // enemydragon sits on a separate object and lists the single dragon.
        Make("dragons").AddComponent<enemydragon>().dragons = new[] { dragon };

        // Runs after all fields are set, including those of the patrol points made inside Patrol.
        Activate();
    }

    /// <summary>Patrols between its start and a point 10 units ahead, waiting 1 to 3 s at each.</summary>
    static PatrolBehavior Patrol(GameObject walker, float x, float z)
    {
        // PatrolBehavior uses the object's animation in Start and its rigidbody in Update, so both
        // are added before it.
        walker.AddComponent<Animation>();
        walker.AddComponent<Rigidbody>();
        PatrolBehavior patrol = walker.AddComponent<PatrolBehavior>();
        // Both points go through Make, so they wait in inactive with the walker; the index wraps
        // after the second, so the walker goes back and forth along z.
        patrol.patrolPoints = new[] { Make("point", x, z).transform, Make("point", x, z + 10).transform };
        patrol.patrolWalkAnimationList = new[] { Art<AnimationClip>("walk") };
        patrol.patrolIdleAnimationList = new[] { Art<AnimationClip>("idle") };
        patrol.patrolWalkSpeed = 3;
        patrol.delayAtPatrolPointMin = 1;
        patrol.delayAtPatrolPointMax = 3;
        return patrol;
    }
}

// Does the engine's part: builds the scenes that the scripts expect and plays them.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Boot()
    {
        // A scene's build index is its place in this array, so LoadScene(0) gives the menu, 1 the
        // level and 2 the credits, and scripts that load by index depend on this order.
        SceneManager.scenesInBuild = new[] { "Menu 124", "Level 01", "Credits" };
        // LoadScene clears every object before it calls Build, so each load starts from an empty
        // world.
        SceneManager.sceneBuilder = Build;
    }

    /// <summary>
    /// Any name other than Credits and Level 01 builds the menu, which is how Menu 124 is reached.
    /// </summary>
    static void Build(string scene)
    {
        if (scene == "Credits") new GameObject("Credits").AddComponent<credits>();
        else if (scene == "Level 01") BuildLevel();
        else
        {
            new GameObject("Play").AddComponent<start>();
            new GameObject("Options").AddComponent<music_vol>().audioMX = new AudioMixer();
        }
    }

    /// <summary>
    /// Every solid gets a Collider because Engine.Touch reads isTrigger from both sides, and one
    /// trigger makes the contact arrive as OnTriggerEnter instead of OnCollisionEnter.
    /// </summary>
    static GameObject Solid(string name, bool trigger = false)
    {
        var solid = new GameObject(name);
        solid.AddComponent<Collider>().isTrigger = trigger;
        return solid;
    }

    /// <summary>
    /// Panels start inactive, so Find, FindObjectOfType and engine messages skip them until a
    /// script calls SetActive(true).
    /// </summary>
    static GameObject Panel(string name)
    {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    static void BuildLevel()
    {
        var player = Solid("Player");
        var movement = player.AddComponent<playermovement>();
        movement.ar = player.AddComponent<Rigidbody>();
        player.AddComponent<jump>().dr = movement.ar;
        player.AddComponent<AudioSource>();
        Solid("ground");
        Solid("wall").tag = "walls";
        var camera = new GameObject("Main Camera").AddComponent<followolayer>();
        camera.player = player.transform;
        // The camera ends at the player's position plus this offset, so a player at (0, 0, 10)
        // puts it at (0, 2, 4).
        camera.offset = new Vector3(0, 2, -6);

        var counter = new GameObject("Score").AddComponent<score>();
        var endPanel = Panel("End panel");
        endPanel.AddComponent<startagain>();
        counter.player = player.transform;
        counter.scoretext = counter.gameObject.AddComponent<Text>();
        // One score component writes both texts, including the end panel's while that panel is
        // still hidden.
        counter.your_text = endPanel.AddComponent<Text>();
        var pause = new GameObject("Canvas").AddComponent<pausemenu>();
        pause.pauseUI = Panel("Pause menu");
        pause.Showscore = counter.gameObject;
        var crash = player.AddComponent<collision>();
        crash.pauseshow = pause.pauseUI;
        crash.Show = endPanel;
        crash.movment = movement;

        var manager = new GameObject("GameManager").AddComponent<gameManger>();
        manager.completeUI = Panel("Level complete");
        manager.completeUI.AddComponent<levelcomplete>();
        manager.gameObject.AddComponent<AAAA>();
        Solid("End", true).AddComponent<endtrigger>().gamemanger = manager;
        Solid("Tutorial", true).AddComponent<tut_canvis>().tutCan = Panel("Tutorial canvas");
        Solid("Slow", true).AddComponent<slowww>();
    }

    public static void Main()
    {
        Boot();
        SceneManager.LoadScene(0);
        Object.FindObjectOfType<start>().startgame();
        Input.Hold("d");
        Input.Hold("w");
        // Hold marks d and w as pressed only for the first frame and as held for all 50. At 0.02 s
        // each, that covers one second of game time.
        for (var frame = 0; frame < 50; frame++) Engine.Frame();
        System.Console.WriteLine("Score: " + Object.FindObjectOfType<score>().scoretext.text);
        var player = GameObject.Find("Player");
        Engine.Touch(player, GameObject.Find("wall"));
        System.Console.WriteLine("Hit the wall, end panel shown: " + player.GetComponent<collision>().Show.activeSelf);
    }
}

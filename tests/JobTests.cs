/*
 * Checks the game's scripts end to end on the stub engine with xUnit: each test builds a scene
 * through Game.Boot and SceneManager, drives it with Engine.Frame, key presses and Engine.Touch
 * contacts, then asserts on objects, the active scene name and static settings. Collisions happen
 * only where a test calls Touch, and keys register only through Press or Hold. The engine's state
 * is static and shared between tests, and Load resets only the scene objects and timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Boot must run first so LoadScene has the build list and builder. timeScale is reset because
    /// pausing, the tutorial or a slow zone can leave it at 0 or 0.5. Returns null for scenes
    /// without a Player.
    /// </summary>
    static GameObject Load(string scene = "Level 01")
    {
        Game.Boot();
        Time.timeScale = 1;
        SceneManager.LoadScene(scene);
        return GameObject.Find("Player");
    }

    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();
    static string Scene() => SceneManager.GetActiveScene().name;
    static void Touch(string name) => Engine.Touch(GameObject.Find("Player"), GameObject.Find(name));

    /// <summary>
    /// Hold marks a newly held key as down, and Frame clears that at its end, so the key reads as
    /// pressed for exactly this frame. Releasing it afterwards lets the next Press register again.
    /// </summary>
    static void Press(string key)
    {
        Input.Hold(key);
        Engine.Frame();
        Input.Release(key);
    }

    [Fact]
    public void RunAndSteer()
    {
        var body = Load().GetComponent<Rigidbody>();
        Press("d");
        Find<playermovement>().enabled = false;
        Press("d");
        // The third argument rounds both values to three decimals, which absorbs float error.
        Assert.Equal(0.8, body.velocity.z, 3);
        Assert.Equal(10, body.velocity.x, 3);
    }

    [Fact]
    public void FallEndsTheRunOnce()
    {
        var player = Load();
        var manager = Find<gameManger>();
        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        player.transform.position = new Vector3(0, -3.1f, 0);
        Engine.Frame();
        Assert.NotSame(player, GameObject.Find("Player"));
        manager.EndGame();
        // Splitting on the phrase yields one more piece than it occurs, so 2 means the game over
        // message was logged exactly once despite the second EndGame call.
        Assert.Equal(2, log.ToString().Split("game over").Length);
    }

    [Fact]
    public void JumpRearmsOnlyOnGround()
    {
        var body = Load().GetComponent<Rigidbody>();
        Input.Hold("w");
        Engine.Frame();
        Touch("wall");
        Engine.Frame();
        Touch("ground");
        // w is still held from the earlier Hold, so this press adds no key-down and only
        // Input.GetKey sees it.
        Press("w");
        Assert.Equal(8, body.velocity.y, 3);
    }

    [Fact]
    public void CrashOnlyIntoWalls()
    {
        var crash = Load().GetComponent<collision>();
        Touch("ground");
        Assert.True(crash.movment.enabled && !crash.Show.activeSelf);
        crash.pauseshow.SetActive(true);
        Touch("wall");
        Assert.True(!crash.movment.enabled && crash.Show.activeSelf && !crash.pauseshow.activeSelf && crash.col.isPlaying);
    }

    [Fact]
    public void CameraFollows()
    {
        Load();
        Engine.Frame();
        var camera = Find<followolayer>();
        Assert.Equal(camera.player.position + camera.offset, camera.transform.position);
    }

    [Fact]
    public void ScoreShowsRoundedZ()
    {
        Load().transform.position = new Vector3(0, 0, 12.6f);
        Engine.Frame();
        Assert.Equal("13", Find<score>().scoretext.text);
        Assert.Equal("13", Find<score>().your_text.text);
    }

    [Fact]
    public void FinishLineShowsLevelComplete()
    {
        Load();
        Touch("End");
        Assert.True(Find<gameManger>().completeUI.activeSelf);
    }

    [Fact]
    public void NextLevelLoads()
    {
        Load();
        Find<gameManger>().completeUI.GetComponent<levelcomplete>().loadlevel();
        Assert.Equal("Credits", Scene());
    }

    [Fact]
    public void PauseMenu()
    {
        var player = Load();
        var menu = Find<pausemenu>();
        // Escape reaches GetKeyDown because KeyCode.Escape lowercased is "escape".
        Press("escape");
        Assert.True(menu.pauseUI.activeSelf && !menu.Showscore.activeSelf);
        var at = player.transform.position;
        Press("escape");
        Assert.Equal(at, player.transform.position);
        Assert.True(!menu.pauseUI.activeSelf && menu.Showscore.activeSelf && Time.timeScale == 1);
        Press("escape");
        menu.menu();
        Assert.True(Scene() == "Menu 124" && Time.timeScale == 1);
        Find<start>().startgame();
        Press("escape");
        // Finds the pause menu again, since loading the level replaced the earlier one.
        Assert.True(Find<pausemenu>().pauseUI.activeSelf);
    }

    [Fact]
    public void EndPanelButtons()
    {
        var player = Load();
        var buttons = player.GetComponent<collision>().Show.GetComponent<startagain>();
        buttons.startgameagain();
        Assert.NotSame(player, GameObject.Find("Player"));
        buttons.quittomain();
        Assert.Equal("Menu 124", Scene());
    }

    [Fact]
    public void TutorialStopsTimeUntilR()
    {
        Load();
        Touch("Tutorial");
        var canvas = Find<tut_canvis>().tutCan;
        // The canvas shows at once, but time only stops on the next frame.
        Assert.True(canvas.activeSelf && Time.timeScale == 1);
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        // The stub's KeyCode has no R, so this key can only be read with Input.GetKey.
        Press("r");
        Assert.True(!canvas.activeSelf && Time.timeScale == 1);
    }

    [Fact]
    public void SlowZoneEndRestoresTime()
    {
        Load();
        Time.timeScale = 0.5f;
        Touch("Slow");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void DebugKeys()
    {
        var player = Load();
        Press("space");
        Assert.NotSame(player, GameObject.Find("Player"));
        Press("l");
        Assert.Equal("Credits", Scene());
    }

    [Fact]
    public void PlayFromMenu()
    {
        Load("Menu 124");
        Find<start>().startgame();
        Assert.Equal("Level 01", Scene());
    }

    [Fact]
    public void Options()
    {
        Load("Menu 124");
        var options = Find<music_vol>();
        options.SetVolume(-20);
        options.setQuality(2);
        options.SetFull(true);
        options.audioMX.GetFloat("Vol", out var volume);
        Assert.True(volume == -20 && QualitySettings.GetQualityLevel() == 2 && Screen.fullScreen);
    }

    [Fact]
    public void CreditsButtons()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Load("Credits");
        var buttons = Find<credits>();
        buttons.quit();
        buttons.restartthis();
        Assert.True(quit && buttons != Find<credits>());
        buttons.restart();
        Assert.Equal("Level 01", Scene());
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    static GameObject Load(string scene = "Level 01")
    {
        Game.Boot();
        Time.timeScale = 1;
        SceneManager.LoadScene(scene);
        return GameObject.Find("Player");
    }

    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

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
        Assert.Equal(0.8, body.velocity.z, 3);
        Assert.Equal(10, body.velocity.x, 3);
    }
}

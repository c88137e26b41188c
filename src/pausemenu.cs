/*
 * Escape toggles pause, freezing time and swapping the score display for the pause panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pausemenu : MonoBehaviour
{
    /// <summary>
    /// It is static, so it outlives scene loads, and menu() clears it so the next scene starts
    /// unpaused.
    /// </summary>
    public static bool gamepaused;
    public GameObject pauseUI;
    public GameObject Showscore;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (gamepaused)
            {
                Resume();
                
            }
            else
            {
                Pause();
            }
        }
    }
    public void Resume()
    {  
        pauseUI.SetActive(false);
        Time.timeScale = 1f;
        gamepaused = false;
        Showscore.SetActive(true);
    }

    void Pause()
    {
        Showscore.SetActive(false);
        pauseUI.SetActive(true);
        Time.timeScale = 0f;
        gamepaused = true;
    }
    public void menu()
    {
        // Time scale is global and survives scene loads, so it is reset before leaving.
        Time.timeScale = 1f;
        gamepaused = false;
        SceneManager.LoadScene("Menu 124");
    }
}

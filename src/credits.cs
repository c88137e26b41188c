/*
 * Button handlers that quit, go back to the first level by name, or reload the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class credits : MonoBehaviour
{
    public void quit()
    {
        Application.Quit();
    }
    public void restart()
    {
        SceneManager.LoadScene("Level 01");
    }
    public void restartthis()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

}

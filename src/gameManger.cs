/*
 * Handles level end: completion shows a panel, and game over reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gameManger : MonoBehaviour
{
    private bool gameEnded = false;
    public GameObject completeUI;
    public float delay = 0.1f;

    public void completed()
    {
        completeUI.SetActive(true);

    }
    public void EndGame()
    {
        // Guards against repeated calls, since the fall check calls this every physics step.
        if (gameEnded == false)
        {
            gameEnded = true;
            Debug.Log("game over");
            restart();
        }
    }

    public void restart()
    {
        SceneManager.LoadScene(
    SceneManager.GetActiveScene().name);
    }

}

/*
 * Trigger entry shows a tutorial panel and freezes time until R is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tut_canvis : MonoBehaviour
{
    public GameObject tutCan;
    public void OnTriggerEnter()
    {
        tutCan.SetActive(true);
        Invoke("dd", 0.01f);

    }

    public void dd()
    {
        Time.timeScale = 0f;
    }

    private void Update()
    {
        // Update still runs at time scale zero, so this key can unfreeze the game.
        if (Input.GetKey("r"))
        {
            Time.timeScale = 1f;
            tutCan.SetActive(false);
        }
    }
}

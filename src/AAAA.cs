/*
 * Reloads or advances scenes from keyboard input each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AAAA : MonoBehaviour

{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        if (Input.GetKeyDown(KeyCode.L))
        {
            // The next scene is whichever follows this one in the build settings order.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}

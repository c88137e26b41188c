/*
 * Retry goes through the game manager's game-over reload, and the other button loads the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startagain : MonoBehaviour
{
  public void startgameagain()
    {
        FindObjectOfType<gameManger>().EndGame();
    }
    public void quittomain()
    {
        SceneManager.LoadScene("Menu 124");
    }
}

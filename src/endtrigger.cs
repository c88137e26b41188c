/*
 * Any trigger entry shows the level-complete screen through the game manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endtrigger : MonoBehaviour
{
    public gameManger gamemanger;

    public void OnTriggerEnter()
    {
        gamemanger.completed();
    }
}

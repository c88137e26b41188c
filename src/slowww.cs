/*
 * Any trigger entry restores normal time scale, undoing a pause or freeze.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class slowww : MonoBehaviour
{
    public void OnTriggerEnter()
    {
        Time.timeScale = 1f;
    }
}

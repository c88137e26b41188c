/*
 * On hitting an object tagged walls, this stops player input, shows the failure UI, hides the
 * pause UI and plays a crash sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class collision : MonoBehaviour
{
    public GameObject pauseshow;
    public GameObject Show;
    public AudioSource col;
    public playermovement movment;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector-assigned source with this object's own AudioSource.
        col = GetComponent<AudioSource>();
    }

    private void OnCollisionEnter(Collision collisionInfo)
    {
        if(collisionInfo.collider.tag == "walls")
        {
            movment.enabled = false;
            Show.SetActive(true);
            pauseshow.SetActive(false);
            col.Play();
        }
    }
}

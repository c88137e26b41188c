/*
 * Drives the player forward every physics step, adds sideways velocity on A or D, and ends the
 * game after the player falls below y = -3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playermovement : MonoBehaviour
{
    public Rigidbody ar;
    public float aforce = 2000f;
    public float sforce = 500f;
    private void FixedUpdate()
    {
        // This uses the default ForceMode, so the resulting acceleration depends on the body's
        // mass.
        ar.AddForce(0, 0, aforce * Time.deltaTime);
        if (Input.GetKey("d"))
        {
            ar.AddForce(sforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (Input.GetKey("a"))
        {
            ar.AddForce(-sforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (ar.position.y < -3f)
        {
            FindObjectOfType<gameManger>().EndGame();   
            
        }
    }
}

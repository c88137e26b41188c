/*
 * Lets the player jump with W once per landing, and landing on one of five named objects allows
 * the next jump.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jump : MonoBehaviour
{
    public float jumpforce = 200f;
    public Rigidbody dr;
    public bool onGround = true;
    private void FixedUpdate()
    {
        if (Input.GetKey("w") && onGround == true)
        {
            // VelocityChange ignores mass, so with 200 and a 0.02 s fixed step the upward speed
            // rises by 4.
            dr.AddForce(0, jumpforce * Time.deltaTime, 0, ForceMode.VelocityChange);
            onGround = false;
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "ground" || collision.gameObject.name == "ground (1)" || collision.gameObject.name == "st1" || collision.gameObject.name == "st2" || collision.gameObject.name == "st3")
        {
            onGround = true;
        }
    }
}

using UnityEngine;

public class followolayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;
    // Update is called once per frame
    private void Update()
    {
        // Fixed world-space offset; the player's rotation never changes it.
        transform.position = player.position + offset;
    }
}

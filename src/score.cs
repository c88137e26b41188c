/*
 * Each frame writes the player's z position, rounded so 12.6 shows as 13, to both score texts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour
{
    public Transform player;
    public Text scoretext;
    public Text your_text;
    // Update is called once per frame
    void Update()
    {
        scoretext.text = player.position.z.ToString("0");
        your_text.text = player.position.z.ToString("0");
    }
}

using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class music_vol : MonoBehaviour
{
    public AudioMixer audioMX;
    public void SetVolume(float volume)
    {
        // Writes the value unchanged to the mixer's exposed parameter "Vol".
        audioMX.SetFloat("Vol", volume);
    }
    public void setQuality(int qualitIndex)
    {
        // Index into the project's list of quality levels.
        QualitySettings.SetQualityLevel(qualitIndex);
    }
    public void SetFull(bool isfull)
    {
        Screen.fullScreen = isfull;
    }
}

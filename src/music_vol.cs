/*
 * Settings menu handlers for mixer volume, quality level and fullscreen.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class music_vol : MonoBehaviour
{
    public AudioMixer audioMX;
    public void SetVolume(float volume)
    {
        // Sets the mixer's exposed Vol parameter to the slider value as given.
        audioMX.SetFloat("Vol", volume);
    }
    public void setQuality(int qualityIndex)
    {
        QualitySettings.SetQualityLevel(qualityIndex);
    }
    public void SetFull(bool isfull)
    {
        Screen.fullScreen = isfull;
    }
}

/*
 * Plays one-shot clips through the object's AudioSource and mutes it from the soundOnoff
 * preference, where 0 means off and a missing key counts as on.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public enum SoundID { Button }

    public AudioSource audioSource;
    // Index is the SoundID.
    public AudioClip[] clips;

    void Awake()
    {
        Instance = this;
        audioSource = GetComponent<AudioSource>();
        // Mute is set only here, so this must run again whenever the preference changes.
        SetAudioSourceStatus();
    }

    public void PlaySound(SoundID id)
    {
        audioSource.PlayOneShot(clips[(int)id]);
    }

    public void SetAudioSourceStatus()
    {
        audioSource.mute = PlayerPrefs.GetInt("soundOnoff", 1) == 0;
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles all sound in the game
/// </summary>
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Array for BGM tracks
    /// </summary>
    public AudioClip[] bgmtrack;
    /// <summary>
    /// Array for Sound effects
    /// </summary>
    public AudioClip[] setrack;
    /// <summary>
    /// If the song should loop
    /// </summary>
    public bool[] bgmloopf;
    /// <summary>
    /// bgm sound handler
    /// </summary>
    public AudioSource bgmSource;
    /// <summary>
    /// se sound handler
    /// </summary>
    public AudioSource seSource;

    /// <summary>
    /// Each of the 200 effect slots keeps its own queue of pending volumes, so repeated requests
    /// for the same sound spread over frames.
    /// </summary>
    readonly System.Collections.Generic.List<float>[] seplaystack_vol = new System.Collections.Generic.List<float>[200];
    private void Awake()
    {
        for (int i = 0; i < seplaystack_vol.Length; i++)
        {
            seplaystack_vol[i] = new System.Collections.Generic.List<float>(16);
        }
    }
    private void Update()
    {
        // At most one queued play per effect runs each frame, oldest first.
        for (int i = 0; i < seplaystack_vol.Length; i++)
        {
            if (seplaystack_vol[i].Count > 0)
            {
                seSource.PlayOneShot(setrack[i], seplaystack_vol[i][0]);
                seplaystack_vol[i].RemoveAt(0);
            }
        }
    }
    /// <summary>
    /// Plays bgm track at custom volume
    /// </summary>
    /// <param name="track"></param>
    /// <param name="vol"></param>
    public void bgmPlay(int track, float vol)
    {
        bgmSource.clip = bgmtrack[track];
        bgmSource.volume = vol;
        // bgmloopf must be indexed in step with bgmtrack.
        bgmSource.loop = bgmloopf[track];
        bgmSource.Play();
    }
    /// <summary>
    /// Sets bgm volume
    /// </summary>
    /// <param name="vol"></param>
    public void bgmVolC(float vol)
    {
        bgmSource.volume = vol;
    }

    /// <summary>
    /// Stops BGM
    /// </summary>
    public void bgmStop()
    {
        bgmSource.Stop();
    }
    /// <summary>
    /// Returns if BGM is playing or not
    /// </summary>
    public bool bgmCheck()
    {
        return bgmSource.isPlaying;
    }
    /// <summary>
    /// Plays a se with a given track and volume
    /// </summary>
    /// <param name="track"></param>
    /// <param name="vol"></param>
    public void sePlay(int track, float vol)
    {
        if (track == -1)
        {
            return;
        }

        // The track must be between 0 and 199 and must also index setrack. Requests are queued and
        // played on a later Update.
        seplaystack_vol[track].Add(vol);
    }
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the music and the sounds: one AudioSource for each AudioKey, set in the scene in the order
/// of AudioKey. The menu theme plays from the start, muted when the saved setting says so.
/// </summary>
public class AudioController : MonoBehaviour
{
    public static AudioController instance { get; private set; }

    public List<AudioSource> sources = new List<AudioSource>();

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        turnOnOff(SaveLoad.gameData.settings.musicOn);
        play(AudioKey.MenuTheme);
    }

    /// <summary>
    /// Starting one of the two themes stops the other.
    /// </summary>
    public void play(AudioKey key)
    {
        if (key == AudioKey.MenuTheme)
        {
            Stop(AudioKey.AuctionTheme);
        }
        else if (key == AudioKey.AuctionTheme)
        {
            Stop(AudioKey.MenuTheme);
        }
        sources[(int)key].Play();
    }

    public void Stop(AudioKey key)
    {
        sources[(int)key].Stop();
    }

    public void turnOnOff(bool on)
    {
        foreach (AudioSource source in sources)
        {
            source.mute = !on;
        }
    }
}

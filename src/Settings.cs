/*
 * Stores the tutorial and music flags. setMusicOn acts only on a real change, toggles the audio
 * controller when one exists and saves the whole game, while completeTutorial does not save.
 */
using System;
using UnityEngine;

[Serializable]
public class Settings
{
    public bool tutorialCompleted { get; private set; }
    public bool musicOn { get; private set; }
    public Settings()
    {
        this.tutorialCompleted = false;
        this.musicOn = true;
    }
    public void completeTutorial()
    {
        this.tutorialCompleted = true;
    }
    public void setMusicOn(bool value)
    {
        if (value != this.musicOn)
        {
            if (AudioController.instance != null)
            {
                AudioController.instance.turnOnOff(value);
            }
            this.musicOn = value;
            SaveLoad.save();
        }
    }
}

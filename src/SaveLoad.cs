/*
 * Keeps the single GameData in memory and persists it as one binary file in the app's persistent
 * data folder. init must run first: it builds fresh data carrying the running build's version,
 * then load compares the file against it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public static class SaveLoad
{
    private static string savedGameFileName = "saved_data.ct";
    public static GameData gameData { get; private set; }
    public static void init()
    {
        gameData = new GameData();
        load();
    }
    public static void save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Open(Application.persistentDataPath + "/" + savedGameFileName, FileMode.Create);
        bf.Serialize(file, SaveLoad.gameData);
        file.Close();
        Debug.Log("GameData file saved, ver.: " + gameData.versionCode);
    }
    public static void load()
    {
        String path = Application.persistentDataPath + "/" + savedGameFileName;
        if (File.Exists(path))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(path, FileMode.Open);
            GameData data = (GameData)bf.Deserialize(file);
            file.Close();
            Debug.Log("GameData file loaded ver.: " + data.versionCode + " | Game ver.: " + gameData.versionCode);

            // A save from the same build is adopted only once the tutorial is done; otherwise the
            // fresh data stays, so an unfinished tutorial starts over.
            if (data.versionCode == gameData.versionCode)
            {
                if (data.settings.tutorialCompleted == true)
                {
                    gameData = data;
                }
            }
            else
            {
                // updateVersion returns false for a file from a newer build, which ends the app.
                if (data.updateVersion())
                {
                    Debug.Log("GameData update completed");
                    gameData = data;
                    save();
                }
                else
                {
                    Debug.LogError("GameData update error!");
                    Application.Quit();
                }
            }
        }
        else
        {
            save();
        }
    }
    public static void reset()
    {
        // Deleting then saving leaves a file holding a new GameData.
        File.Delete(Application.persistentDataPath + "/" + savedGameFileName);
        gameData = new GameData();
        save();
        Debug.Log("Reset GameData");
    }
}

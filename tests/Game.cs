/*
 * Runs the game as its own process, in a folder of its own, as a player starts it; and writes the
 * saves that tests start from. The scripts keep state in statics, so one game runs per process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public static class Game
{
    static readonly object statics = new object();

    public static string folder()
    {
        return Directory.CreateTempSubdirectory("game").FullName;
    }

    /// <summary>
    /// Starts program (the example, or PaidStore) in folder, types the commands and gives what it
    /// printed once it has ended.
    /// </summary>
    public static string play(string folder, string commands, string options = "", string program = "Example", string language = "C.UTF-8")
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + Path.Combine(AppContext.BaseDirectory, program + ".dll") + "\" " + options);
        start.WorkingDirectory = folder;
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.Environment["LANG"] = language;
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// The text or picture that the last show in output printed for the object at path.
    /// </summary>
    public static string at(string output, string path)
    {
        foreach (string line in output.Substring(System.Math.Max(0, output.LastIndexOf("> show"))).Split('\n'))
        {
            if (line.StartsWith(path + ": "))
            {
                return line.Substring(path.Length + 2);
            }
        }
        return null;
    }

    public static int money(string text)
    {
        return int.Parse(text.Replace(" ", "").TrimEnd('$'));
    }

    /// <summary>
    /// Saves in folder a game whose tutorial is completed, changed by change; the same game each
    /// time.
    /// </summary>
    public static void save(string folder, Action<GameData> change = null)
    {
        lock (statics)
        {
            initStatics();
            UnityEngine.Random.InitState(1);
            GameData data = new GameData();
            data.settings.completeTutorial();
            if (change != null)
            {
                change(data);
            }
            using (FileStream file = File.Create(Path.Combine(folder, "saved_data.ct")))
            {
                new BinaryFormatter().Serialize(file, data);
            }
        }
    }

    public static GameData load(string folder)
    {
        using (FileStream file = File.OpenRead(Path.Combine(folder, "saved_data.ct")))
        {
            return (GameData)new BinaryFormatter().Deserialize(file);
        }
    }

    /// <summary>
    /// The catalogue and the top bar that the game's data needs in this process.
    /// </summary>
    public static void initStatics()
    {
        lock (statics)
        {
            if (Interface.topPanel == null)
            {
                Interface.topPanel = new GameObject("TopPanel").AddComponent<TopPanel>();
                Car.init();
                Workshop.init();
            }
        }
    }

    public static void parkCar(GameData data, int catalogueIndex)
    {
        data.player.parking.Add(new Car(Car.getAllCarsReadOnly()[catalogueIndex]));
    }

    /// <summary>
    /// Sets a property that has a private setter.
    /// </summary>
    public static void set(object target, string property, object value)
    {
        target.GetType().GetProperty(property).SetValue(target, value);
    }
}

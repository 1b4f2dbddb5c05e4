/*
 * Starts the game: builds the scene and runs the engine stand-in's console player on standard
 * input. Options: --seed N, --version-code N, --offline.
 */
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        ConsolePlayer.Run(args, Scene.build());
    }
}

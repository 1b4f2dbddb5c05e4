/*
 * Root of the saved game: bundles player, trend and settings with the app version code they were
 * written under, and migrates older data in updateVersion. The version code is read from the
 * Android package manager both on creation and on each update check.
 */
using System;
using UnityEngine;

[Serializable]
public class GameData
{
    public GameData()
    {
        this.versionCode = getAppVersionCode();
        this.player = new Player();
        this.trend = new Trend();
        this.settings = new Settings();
    }
    public int versionCode { get; private set; }
    public Player player { get; private set; }
    public Trend trend { get; private set; }
    public Settings settings { get; private set; }

    private int getAppVersionCode()
    {
       using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
       using AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
       using AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
       using AndroidJavaObject packageManager = context.Call<AndroidJavaObject>("getPackageManager");
       using AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", context.Call<AndroidJavaObject>("getPackageName"), 0);
       return packageInfo.Get<int>("versionCode");
    }
    /// <summary>
    /// Migrates and returns true only when the stored version is lower than the running one. The
    /// migration steps read the old versionCode, so it is overwritten last. Equal or newer stored
    /// versions return false.
    /// </summary>
    public bool updateVersion()
    {
        int runningVersion = this.getAppVersionCode();
        if (this.versionCode < runningVersion)
        {
            this.updateSomething();
            this.updateSpecialActions();
            this.versionCode = runningVersion;
            return true;
        }
        return false;
    }
    private void updateSomething()
    {
    }
    private void updateSpecialActions()
    {
        // Runs for data saved under a version below 1001, for example a save from 1000 loaded by
        // build 1002.
        if(this.versionCode < 1001)
        {
            this.updateTo1001();
        }
    }
    private void updateTo1001()
    {
        
    }
}

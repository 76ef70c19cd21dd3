// Stands in for the Unity player: sets the data folder, PlayerPrefs file and Resources root, puts SDK.Lib.AppRoot on a GameObject and runs frames.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.Internal;

public static class Player
{
    private const string Usage = "options: --frames N  --delta SECONDS  --data DIR  --prefs FILE  --resources DIR  --set key=value (repeatable)";

    public static int Main(string[] args)
    {
        int frames = 60;
        float delta = 1f / 30f;
        string data = Path.Combine(Path.GetTempPath(), "arena-client"), prefs = null;
        for (int i = 0; i < args.Length; ++i)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--frames": frames = int.Parse(value); break;
                case "--delta": delta = float.Parse(value, CultureInfo.InvariantCulture); break;
                case "--data": data = value; break;
                case "--prefs": prefs = value; break;
                case "--resources": Resources.rootPath = Path.GetFullPath(value); break;
                case "--set": break;
                default: Console.Error.WriteLine(Usage); return 2;
            }
            ++i;
        }
        Application.dataFolder = data;
        PlayerPrefs.filePath = prefs ?? Path.Combine(Application.dataFolder, "prefs.json");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] != "--set") continue;
            string[] pair = args[i + 1].Split('=', 2);
            if (int.TryParse(pair[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) PlayerPrefs.SetInt(pair[0], n);
            else if (float.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(pair[0], f);
            else PlayerPrefs.SetString(pair[0], pair[1]);
        }
        Application.quitRequested = false;
        new GameObject("AppRoot").AddComponent<SDK.Lib.AppRoot>();
        for (int i = 0; i < frames && !Application.quitRequested; ++i)
        {
            // Every frame gets the same delta, unlike Unity, where deltaTime follows real elapsed
            // time.
            FrameLoop.runFrame(delta);
        }
        PlayerPrefs.Save();
        return 0;
    }
}

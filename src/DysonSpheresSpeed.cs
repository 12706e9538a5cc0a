/*
 * Adds a window, shown while the Dyson panel is open, with two counters that make Dyson spheres
 * and their shell layers tick extra times. Postfixes on the panel's open and close set isShow,
 * which OnGUI checks each frame. Tick postfixes read the counters and repeat the sphere and layer
 * ticks. Start must run first so the patches exist.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

/// <summary>
/// Labels are in Chinese when the game language is zhCN, otherwise in English.
/// </summary>
public class ST
{

    public  static string 戴森球速度控制 => Localization.language== Language.zhCN? "戴森球速度控制" : "Dyson ball speed control";


    public static string 戴森球速度 => Localization.language == Language.zhCN ? "戴森球速度" : "Dyson speed";

    static public string 戴森壳速度 => Localization.language == Language.zhCN ? "戴森壳速度" : "Dyson Shell speed";
}
[BepInPlugin("DysonSpheresSpeed", "DysonSpheresSpeed", "1.0.0")]
public class DysonSpheresSpeed : BaseUnityPlugin
{

    void Start()
    {
        // Applies the Harmony attributes on this class's static methods; without this, no hook or
        // tick loop runs.
        Harmony.CreateAndPatchAll(typeof(DysonSpheresSpeed));
    }
  
    static bool isShow = false;

    void OnGUI()
    {
        if (isShow)
        {
            rect = GUI.Window(1935598200, rect, mywindowfunction, ST.戴森球速度控制);
        }
    }

    static Rect rect = new Rect(150, 150, 150, 100);
    /// <summary>
    /// Extra ticks per game tick; zero leaves the speed unchanged.
    /// </summary>
    static int dspSpeed = 0;
    static int dspKSpeed = 0;
    void mywindowfunction(int windowid)
    {
        // Shows count+1 because the game's own tick still runs once; for example, dspSpeed 2 shows
        // 3.
        GUI.Label(new Rect(10, 15, 140, 40), $"{ST.戴森球速度}\n{dspSpeed + 1}");
        if (GUI.Button(new Rect(30, 35, 20, 20), "+"))
        {
            dspSpeed++;
        }
        if (GUI.Button(new Rect(50, 35, 20, 20), "-"))
        {
            // Keeps the count at zero or above, so the shown speed never drops below 1.
            if (dspSpeed > 0)
            {
                dspSpeed--;
            }
        }

        GUI.Label(new Rect(10, 15+40, 140, 40), $"{ST.戴森壳速度}\n{dspKSpeed + 1}");
        if (GUI.Button(new Rect(30, 35+40, 20, 20), "+"))
        {
            dspKSpeed++;
        }
        if (GUI.Button(new Rect(50, 35 + 40, 20, 20), "-"))
        {
            if (dspKSpeed > 0)
            {
                dspKSpeed--;
            }
        }

        GUI.DragWindow(new Rect(0, 0, 10000, 10000));
    }
    [HarmonyPostfix]
    [HarmonyPatch(typeof(UIDysonPanel), "_OnOpen")]
    static void dspOpen()
    {
        isShow = true;
    }
    [HarmonyPostfix]
    [HarmonyPatch(typeof(UIDysonPanel), "_OnClose")]
    static void dspClose()
    {
        isShow = false;
    }


    [HarmonyPostfix]
    [HarmonyPatch(typeof(DysonSphere), "GameTick")]
    public static void DysonSpeedF(DysonSphere __instance, long gameTick)
    {
        // The game's tick has already run; each pass ticks the first ten sorted layers again and
        // skips null slots.
        for (var j = 0; j < dspKSpeed; j++)
        {
            for (var i = 0; i < 10; i++)
            {
                if (__instance.layersSorted[i] != null)
                {
                    __instance.layersSorted[i].GameTick(gameTick);
                }
            }
        }
    }
    [HarmonyPostfix]
    [HarmonyPatch(typeof(GameData), "GameTick")]
    public static void DysonSpheresSpeedF(GameData __instance, long time)
    {
        // Each extra sphere tick goes through the patched DysonSphere.GameTick, so the shell loop
        // also runs for it and the two counters multiply.
        for (int i = 0; i < dspSpeed; i++)
        {
            for (int j = 0; j < __instance.dysonSpheres.Length; j++)
            {
                if (__instance.dysonSpheres[j] != null)
                {
                    __instance.dysonSpheres[j].GameTick(time);
                }
            }
        }
    }

}

// Stand-ins for the game and for HarmonyX's CreateAndPatchAll over Lib.Harmony.
using HarmonyLib;

public static class HarmonyX
{
    extension(Harmony)
    {
        // HarmonyX's CreateAndPatchAll returns the Harmony instance it creates; this stub returns
        // nothing.
        public static void CreateAndPatchAll(System.Type type)
        {
            new Harmony(type.FullName).CreateClassProcessor(type).Patch();
        }
    }
}

public enum Language
{
    enUS,
    zhCN
}

public static class Localization
{
    public static Language language;
}

public class UIDysonPanel
{
    public void _OnOpen()
    {
    }

    public void _OnClose()
    {
    }
}

public class GameData
{
    public DysonSphere[] dysonSpheres;

    public void GameTick(long time)
    {
        foreach (var sphere in dysonSpheres)
        {
            sphere?.GameTick(time);
        }
    }
}

public class DysonSphere
{
    public DysonSphereLayer[] layersSorted = new DysonSphereLayer[10];
    public int ticks;

    public void GameTick(long gameTick)
    {
        ticks++;
        foreach (var layer in layersSorted)
        {
            layer?.GameTick(gameTick);
        }
    }
}

public class DysonSphereLayer
{
    public int ticks;

    public void GameTick(long gameTick)
    {
        ticks++;
    }
}

/*
 * Reads commands from standard input (open, close, press x y dx dy, tick n, lang name) and feeds
 * them to the plugin, whose Start is run once by reflection; after each line one GUI frame is
 * rendered, and its drawn text is printed with the tick counts of the sphere and its first layer.
 */
using System;
using System.Reflection;
using UnityEngine;

Host.Call("Start");
var panel = new UIDysonPanel();
var sphere = new DysonSphere();
var layer = sphere.layersSorted[0] = new DysonSphereLayer();
var game = new GameData { dysonSpheres = new[] { sphere, null } };
while (Console.ReadLine() is { } line)
{
    var a = line.Split(' ');
    float[] press = null;
    switch (a[0])
    {
        case "open": panel._OnOpen(); break;
        case "close": panel._OnClose(); break;
        case "press": press = Array.ConvertAll(a[1..], float.Parse); break;
        case "tick": for (var i = 0; i < int.Parse(a[1]); i++) game.GameTick(i); break;
        case "lang": Localization.language = Enum.Parse<Language>(a[1]); break;
    }
    var shown = string.Join(" | ", Host.Frame(press)).Replace('\n', ' ');
    Console.WriteLine($"{line}: {(shown == "" ? "hidden" : shown)}; sphere ticks {sphere.ticks}, layer ticks {layer.ticks}");
}

public static class Host
{
    static readonly DysonSpheresSpeed Plugin = new();

    public static void Call(string name)
    {
        typeof(DysonSpheresSpeed).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Plugin, null);
    }

    public static string[] Frame(params float[] press)
    {
        GUI.Press = press;
        Call("OnGUI");
        GUI.Press = null;
        // Drawn is cleared only here, so the first pass, which acts on the press, is thrown away,
        // and the returned text shows the state after the press.
        GUI.Drawn.Clear();
        Call("OnGUI");
        return GUI.Drawn.ToArray();
    }
}

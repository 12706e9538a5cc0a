// Stand-in for Unity: draws nothing; GUI keeps the title and labels in Drawn and takes a Press (x, y, dx, dy).
namespace UnityEngine;

public class MonoBehaviour
{
}

public record struct Rect(float x, float y, float width, float height);

public static class GUI
{
    public static System.Collections.Generic.List<string> Drawn = new();
    public static float[] Press;
    static Rect window;

    static bool Hit(Rect r)
    {
        return Press?.Length > 0 && Press[0] >= window.x + r.x && Press[0] < window.x + r.x + r.width
            && Press[1] >= window.y + r.y && Press[1] < window.y + r.y + r.height;
    }

    public static Rect Window(int id, Rect rect, System.Action<int> func, string title)
    {
        Drawn.Add($"{title} ({rect.x}, {rect.y})");
        window = rect;
        func(id);
        return window;
    }

    public static void Label(Rect rect, string text)
    {
        Drawn.Add(text);
    }

    public static bool Button(Rect rect, string text)
    {
        // Unity counts a click when the mouse is released over the button; here a Press inside the
        // rect with zero drag counts.
        return Hit(rect) && Press[2] == 0 && Press[3] == 0;
    }

    public static void DragWindow(Rect rect)
    {
        if (Hit(new Rect(0, 0, window.width, window.height)) && Hit(rect))
        {
            window.x += Press[2];
            window.y += Press[3];
        }
    }
}

// Stand-in for the Standard Assets' cross-platform input (the phone's tilt, touch stick and jump button):
// its axes and buttons are set by whoever drives the game, here the start in example/ from typed lines.
using System.Collections.Generic;

public static class CrossPlatformInput
{
    static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    static readonly HashSet<string> buttons = new HashSet<string>();

    public static void SetAxis(string name, float value) { axes[name] = value; }

    public static void SetButton(string name, bool down)
    {
        if (down)
            buttons.Add(name);
        else
            buttons.Remove(name);
    }

    public static float GetAxis(string name)
    {
        float value;
        return axes.TryGetValue(name, out value) ? value : 0;
    }

    public static bool GetButton(string name) { return buttons.Contains(name); }
}

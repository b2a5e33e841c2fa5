// The start: builds the menu and ball scenes (Scenes.cs), then reads lines. The name of a public
// ButtonsNotifier method clicks that button; "ball H V [jump]" sets the input and runs one frame of the ball;
// "camera Y" turns the main camera to yaw Y degrees; "quit" or the end of input stops.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads typed lines and turns each into a menu button press, a ball frame or a camera turn,
/// printing what a player would see after each one.
/// </summary>
static class Program
{
    static void Main()
    {
        ButtonsNotifier menu = Scenes.Menu();
        BallUserControl ball = Scenes.Ball();
        Show(menu);
        string line;
        // The loop ends when ReadLine gives null at the end of input, or when a line trims to
        // exactly "quit"; either way Scenes.Quit runs once after it.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // RemoveEmptyEntries keeps runs of spaces from making empty words, so a blank or
            // all-space line has no words and is skipped without an echo.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line.Trim());
            // Only a public, parameterless instance method declared on ButtonsNotifier itself
            // matches, so inherited members such as ToString give null. The ball and camera forms
            // are tested first, so they win over any such method.
            MethodInfo button = typeof(ButtonsNotifier).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            try
            {
                if (words[0] == "ball" && words.Length >= 3)
                {
                    // float.Parse throws on a word that is not a number, and the catch below
                    // prints that error. The jump is held only when the fourth word is exactly
                    // "jump".
                    Rigidbody body = Scenes.Roll(ball, float.Parse(words[1]), float.Parse(words[2]), words.Length > 3 && words[3] == "jump");
                    object move = typeof(BallUserControl).GetField("move", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ball);
                    Console.WriteLine("move " + move + ", torque " + body.torque + ", force " + body.force);
                }
                else if (words[0] == "camera" && words.Length == 2)
                {
                    // Yaw only: "camera 90" turns forward to about (1, 0, 0) and right to about
                    // (0, 0, -1).
                    Camera.main.transform.localRotation = Quaternion.Euler(0, float.Parse(words[1]), 0);
                    Console.WriteLine("camera forward " + Camera.main.transform.forward + ", right " + Camera.main.transform.right);
                }
                else if (button != null)
                {
                    // Invoke passes no arguments. An exception thrown inside the button comes back
                    // wrapped in a TargetInvocationException, which is why the catch prints the
                    // inner exception's message.
                    button.Invoke(menu, null);
                    Show(menu);
                }
                else
                {
                    Console.WriteLine("unknown line: a ButtonsNotifier button, ball H V [jump], camera Y or quit");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        Scenes.Quit();
    }

    // What a player sees of the menu.
    static void Show(ButtonsNotifier menu)
    {
        List<string> shown = new List<string>(), labels = new List<string>(), buttons = new List<string>();
        foreach (FieldInfo field in typeof(ButtonsNotifier).GetFields())
        {
            object value = field.GetValue(menu);
            // A sprite counts as shown only with alpha above zero and a non-zero scale, so one
            // hidden by fading or by a TweenScale to zero is left out.
            if (value is UI2DSprite sprite && sprite.alpha > 0 && sprite.transform.localScale.magnitude > 0)
                shown.Add(Describe(field.Name, sprite));
            else if (value is UILabel label)
                labels.Add(field.Name + "=" + label.text);
            else if (value is UIButton uiButton && uiButton.enabled)
                buttons.Add(field.Name);
        }
        Console.WriteLine("visible: " + Scenes.Visible(menu));
        Console.WriteLine("shown: " + string.Join(" ", shown));
        Console.WriteLine("labels: " + string.Join(" ", labels));
        Console.WriteLine("bars: speed " + Bars(menu.speedBar) + " | handling " + Bars(menu.handlingBar) + " | braking " + Bars(menu.brakingBar));
        Console.WriteLine("buttons on: " + string.Join(" ", buttons));
        Console.WriteLine("sound " + AudioListener.volume + ", music " + menu.audio[0].volume + ", car " + menu.currentCar + " colour " + (menu.currentColor + 1) + ", env " + Shared.Instance.env);
    }

    static string Describe(string name, UI2DSprite sprite)
    {
        Transform transform = sprite.transform;
        if (sprite.sprite2D != null)
            name += "[" + sprite.sprite2D.name + "]";
        if (transform.localPosition.magnitude > 0)
            name += "@" + transform.localPosition;
        // Only the turn about z is shown. For a 90° z-rotation, z = w ≈ 0.707, atan2 gives 45°,
        // and doubling gives 90.
        double turned = Math.Round(2 * Math.Atan2(transform.localRotation.z, transform.localRotation.w) * 180 / Math.PI);
        return turned != 0 ? name + "/turned " + turned : name;
    }

    static string Bars(UISprite[] bars)
    {
        return string.Join(" ", Array.ConvertAll(bars, bar => bar.fillAmount.ToString("F2")));
    }
}

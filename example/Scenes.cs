// Unity's part, and no more: builds the menu and ball scenes from the game's real classes, as the editor's
// scenes hold them, and sends them the engine's lifecycle messages. The start and the tests both use it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    // The main menu: one GameObject with the music, InApp and ButtonsNotifier, and one for each UI field.
    public static ButtonsNotifier Menu()
    {
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<AudioSource>();
        InApp inApp = menu.AddComponent<InApp>();
        ButtonsNotifier notifier = menu.AddComponent<ButtonsNotifier>();
        notifier.obj = inApp;
        notifier.cars = new Sprite[4];
        List<GameObject> objects = new List<GameObject> { menu };
        foreach (FieldInfo field in typeof(ButtonsNotifier).GetFields())
        {
            if (field.FieldType == typeof(UISprite[]))
            {
                UISprite[] bars = new UISprite[3];
                for (int i = 0; i < bars.Length; i++)
                    bars[i] = (UISprite)Widget(field.Name + i, typeof(UISprite), objects);
                field.SetValue(notifier, bars);
            }
            else if (typeof(UIRect).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(UIButton))
            {
                field.SetValue(notifier, Widget(field.Name, field.FieldType, objects));
            }
        }
        // the more buttons stand in a column above the button that opens them
        notifier.MoreButtons.transform.localPosition = new Vector3(-400, -300, 0);
        UI2DSprite[] moreButtons = { notifier.Facebook, notifier.Rating, notifier.NoAds, notifier.Restore };
        for (int i = 0; i < moreButtons.Length; i++)
            moreButtons[i].transform.localPosition = new Vector3(-400, -200 + 100 * i, 0);
        Begin(objects);
        return notifier;
    }

    // The ball: a camera tagged MainCamera, and a ball with its Rigidbody, Ball and BallUserControl.
    public static BallUserControl Ball()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject ball = new GameObject("Ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Ball>();
        BallUserControl control = ball.AddComponent<BallUserControl>();
        Begin(new List<GameObject> { camera, ball });
        return control;
    }

    // One frame of the ball: the input, then Update and one physics step.
    public static Rigidbody Roll(BallUserControl control, float h, float v, bool jump)
    {
        CrossPlatformInput.SetAxis("Horizontal", h);
        CrossPlatformInput.SetAxis("Vertical", v);
        CrossPlatformInput.SetButton("Jump", jump);
        Rigidbody body = control.GetComponent<Rigidbody>();
        body.torque = body.force = Vector3.zero;
        Send(control, "Update");
        Send(control, "FixedUpdate");
        return body;
    }

    // The player leaves the game: every object is disabled and destroyed, and the engine's settings start anew.
    public static void Quit()
    {
        MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
        foreach (MonoBehaviour behaviour in behaviours)
            Send(behaviour, "OnDisable");
        foreach (MonoBehaviour behaviour in behaviours)
            Send(behaviour, "OnDestroy");
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
            Object.Destroy(go);
        AudioListener.volume = 1;
        Time.timeScale = 1;
    }

    // The menu's panels and popups that a player sees.
    public static string Visible(ButtonsNotifier menu)
    {
        List<string> visible = new List<string>();
        foreach (FieldInfo field in typeof(ButtonsNotifier).GetFields())
            if (field.GetValue(menu) is UIPanel panel && panel.alpha > 0)
                visible.Add(field.Name);
        return string.Join(" ", visible);
    }

    public static void Send(Component component, string message)
    {
        MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
            method.Invoke(component, null);
    }

    // A GameObject with the widget; of the panels and popups, only MainMenu and Background are visible.
    static Component Widget(string name, System.Type type, List<GameObject> objects)
    {
        GameObject go = new GameObject(name);
        objects.Add(go);
        Component widget = go.AddComponent(type);
        if (widget is UIPanel panel)
            panel.alpha = name == "MainMenu" || name == "Background" ? 1 : 0;
        return widget;
    }

    // As the engine loads a scene: Awake and OnEnable on each object, then Start on all of them.
    static void Begin(List<GameObject> objects)
    {
        foreach (GameObject go in objects)
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
            {
                Send(behaviour, "Awake");
                Send(behaviour, "OnEnable");
            }
        foreach (GameObject go in objects)
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                Send(behaviour, "Start");
    }
}

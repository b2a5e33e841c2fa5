// Stand-in for NGUI, the menu's UI kit: the widgets the menu uses and the tweens. No frames are drawn here,
// so a tween's Begin sets its end value at once.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public float alpha = 1;
}

public class UIPanel : UIRect
{
}

public class UI2DSprite : UIRect
{
    public Sprite sprite2D;
}

public class UISprite : UIRect
{
    public float fillAmount = 1;
}

public class UILabel : UIRect
{
    public string text = "";
}

public class UIButton : MonoBehaviour
{
}

public static class TweenScale
{
    public static void Begin(GameObject go, float duration, Vector3 scale) { go.transform.localScale = scale; }
}

public static class TweenPosition
{
    public static void Begin(GameObject go, float duration, Vector3 pos) { go.transform.localPosition = pos; }
}

public static class TweenRotation
{
    public static void Begin(GameObject go, float duration, Quaternion rot) { go.transform.localRotation = rot; }
}

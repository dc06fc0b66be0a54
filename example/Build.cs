using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the scene files would hold, made in code: objects with their components, blank placeholder
/// art, fonts and sounds, the scenes' animation curves and the level data.
/// </summary>
public static class Build
{
    /// <summary>Canvas width in units; its height follows the screen's ratio.</summary>
    public const float CanvasWidth = 400f;

    public static readonly AnimationCurve MoveWithBounce = Curve(0f, 0f, 0.6f, 1.1f, 0.8f, 0.97f, 1f, 1f);
    public static readonly AnimationCurve LeaveWithBounce = Curve(0f, 0f, 0.2f, -0.1f, 1f, 1f);
    public static readonly AnimationCurve MoveClassic = Curve(0f, 0f, 0.5f, 0.7f, 1f, 1f);
    public static readonly AnimationCurve MoveWithDown = Curve(0f, 0f, 0.3f, 0.05f, 1f, 1f);
    public static readonly AnimationCurve PanelMoving = Curve(0f, 0f, 0.4f, 0.8f, 1f, 1f);
    public static readonly AnimationCurve StarWinSmash = Curve(0f, 0f, 0.5f, 1.3f, 0.75f, 0.9f, 1f, 1f);

    public static readonly Sprite Blank = Sprite("blank");
    public static readonly Font TitanFont = new Font("titan");
    public static readonly Font NotoFont = new Font("noto");
    public static readonly Font MoltoFont = new Font("molto");

    /// <summary>A curve through (time, value) pairs.</summary>
    public static AnimationCurve Curve(params float[] points)
    {
        var keys = new Keyframe[points.Length / 2];
        for (int i = 0; i < keys.Length; i++)
            keys[i] = new Keyframe(points[2 * i], points[2 * i + 1]);
        return new AnimationCurve(keys);
    }

    public static float CanvasHeight
    {
        get { return CanvasWidth * Screen.height / Screen.width; }
    }

    /// <summary>A root canvas the size of the screen in canvas units.</summary>
    public static GameObject Canvas(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<Canvas>();
        go.transform.sizeDelta = new Vector2(CanvasWidth, CanvasHeight);
        return go;
    }

    /// <summary>An empty child at a position, with a size.</summary>
    public static GameObject Obj(GameObject parent, string name, float x = 0f, float y = 0f, float w = 100f, float h = 100f)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        go.transform.anchoredPosition = new Vector2(x, y);
        go.transform.sizeDelta = new Vector2(w, h);
        return go;
    }

    /// <summary>A child showing a blank placeholder image.</summary>
    public static GameObject Image(GameObject parent, string name, float x = 0f, float y = 0f, float w = 100f, float h = 100f)
    {
        GameObject go = Obj(parent, name, x, y, w, h);
        go.AddComponent<Image>().sprite = Blank;
        return go;
    }

    /// <summary>A child showing a text, as wide as its label.</summary>
    public static Text Text(GameObject parent, string name, float x = 0f, float y = 0f, float w = 200f, int fontSize = 30)
    {
        GameObject go = Obj(parent, name, x, y, w, fontSize * 1.5f);
        Text text = go.AddComponent<Text>();
        text.font = TitanFont;
        text.fontSize = fontSize;
        text.alignment = TextAnchor.MiddleCenter;
        return text;
    }

    /// <summary>A child image with a button that calls the handler.</summary>
    public static Button Button(GameObject parent, string name, UnityAction onClick, float x = 0f, float y = 0f, float w = 100f, float h = 100f)
    {
        GameObject go = Image(parent, name, x, y, w, h);
        Button button = go.AddComponent<Button>();
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    public static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>A blank placeholder sound of that length.</summary>
    public static AudioClip Clip(string name, float length = 1f)
    {
        return new AudioClip(name, length);
    }

    /// <summary>A data file shipped beside the program (src/Data).</summary>
    public static TextAsset Data(string file)
    {
        return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", file))) { name = file };
    }
}

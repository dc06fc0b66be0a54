using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static coroutines that every scene animates through: position, scale and opacity of UI objects,
/// each following its curve over the given seconds and ending exactly on its target.
/// </summary>
public static class StaticMove
{
    /// <summary>
    /// The latest fade of each object: an older fade of the same object stops when a newer one
    /// starts, so a fade-in is never switched off by the end of the fade-out before it.
    /// </summary>
    static readonly Dictionary<GameObject, object> fades = new Dictionary<GameObject, object>();

    /// <summary>
    /// Moves the object's anchoredPosition from where it is to target as the curve runs from 0 to 1.
    /// </summary>
    public static IEnumerator MoveUIObjectFromAToB(GameObject obj, Vector2 target, AnimationCurve curve, float seconds)
    {
        return MoveUIObjectFromAToBWithTwoCurves(obj, target, curve, curve, seconds);
    }

    /// <summary>
    /// The same move with x along the first curve and y along the second.
    /// </summary>
    public static IEnumerator MoveUIObjectFromAToBWithTwoCurves(GameObject obj, Vector2 target, AnimationCurve curveX, AnimationCurve curveY, float seconds)
    {
        RectTransform rect = obj.GetComponent<RectTransform>();
        Vector2 start = rect.anchoredPosition;

        for (float t = 0f; t < seconds; t += Time.deltaTime)
        {
            float x = start.x + (target.x - start.x) * curveX.Evaluate(t / seconds);
            float y = start.y + (target.y - start.y) * curveY.Evaluate(t / seconds);
            rect.anchoredPosition = new Vector2(x, y);
            yield return null;
        }
        rect.anchoredPosition = target;
    }

    /// <summary>
    /// Scales the object from its scale to target along the curve; with switchOff the object is
    /// switched off at the end.
    /// </summary>
    public static IEnumerator ChangeUIObjectScale(GameObject obj, float target, AnimationCurve curve, float seconds, bool switchOff = false)
    {
        RectTransform rect = obj.GetComponent<RectTransform>();
        Vector3 start = rect.localScale;

        for (float t = 0f; t < seconds; t += Time.deltaTime)
        {
            float c = curve.Evaluate(t / seconds);
            rect.localScale = new Vector3(start.x + (target - start.x) * c, start.y + (target - start.y) * c, start.z);
            yield return null;
        }
        rect.localScale = new Vector3(target, target, start.z);

        if (switchOff)
            obj.SetActive(false);
    }

    /// <summary>
    /// Fades the object's Image: showing switches it on and fades from 0 up to alpha, hiding fades
    /// from its alpha down to alpha and switches it off.
    /// </summary>
    public static IEnumerator ChangeUIObjectOpacity(GameObject obj, bool show, float alpha, float seconds)
    {
        if (show)
            obj.SetActive(true);
        return Fade(obj, new Graphic[] { obj.GetComponent<Image>() }, show, alpha, seconds);
    }

    /// <summary>
    /// The same fade for every Image and Text of the object and of everything under it.
    /// </summary>
    public static IEnumerator ChangeUIAlphaOpacity(GameObject obj, bool show, float alpha, float seconds)
    {
        if (show)
            obj.SetActive(true);
        return Fade(obj, obj.GetComponentsInChildren<Graphic>(true), show, alpha, seconds);
    }

    /// <summary>
    /// The same fade for the object's Text colour.
    /// </summary>
    public static IEnumerator ChangeUITextOpacity(GameObject obj, bool show, float alpha, float seconds)
    {
        if (show)
            obj.SetActive(true);
        return Fade(obj, new Graphic[] { obj.GetComponent<Text>() }, show, alpha, seconds);
    }

    static IEnumerator Fade(GameObject obj, Graphic[] graphics, bool show, float alpha, float seconds)
    {
        object fade = new object();
        fades[obj] = fade;

        float[] start = new float[graphics.Length];
        for (int i = 0; i < graphics.Length; i++)
            start[i] = show ? 0f : graphics[i].color.a;

        for (float t = 0f; t < seconds; t += Time.deltaTime)
        {
            for (int i = 0; i < graphics.Length; i++)
                SetAlpha(graphics[i], start[i] + (alpha - start[i]) * (t / seconds));
            yield return null;
            if (!fades.TryGetValue(obj, out object latest) || latest != fade)
                yield break;
        }
        fades.Remove(obj);
        for (int i = 0; i < graphics.Length; i++)
            SetAlpha(graphics[i], alpha);

        if (!show)
            obj.SetActive(false);
    }

    static void SetAlpha(Graphic graphic, float alpha)
    {
        Color c = graphic.color;
        c.a = alpha;
        graphic.color = c;
    }
}

// Stand-in for NGUI: widgets, buttons, toggles, bars, centring, anchors, atlases, fonts, tweens and NGUITools.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;

    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1f;
}

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public float aspectRatio = 1f;
}

public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    /// <summary>Calls each delegate's method on its target, as a click on the button does.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray())
            if (d.target) Engine.Send(d.target, d.methodName, null, false);
    }
}

public class UIButton : MonoBehaviour
{
    /// <summary>The scene's wiring: what a click on this button runs.</summary>
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour
{
    public bool value;
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;
    public GameObject centeredObject;

    /// <summary>
    /// No panel moves here: NGUI's CenterOn springs the scroll view to the child, while this stub
    /// only records the child and calls onCenter at once.
    /// </summary>
    public void CenterOn(Transform target)
    {
        centeredObject = target.gameObject;
        onCenter?.Invoke(centeredObject);
    }
}

public class UICenterOnClick : MonoBehaviour
{
    void OnClick()
    {
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            UICenterOnChild center = t.GetComponent<UICenterOnChild>();
            if (center != null) { center.CenterOn(transform); return; }
        }
    }
}

public class UIAnchor : MonoBehaviour
{
    public Vector2 relativeOffset = Vector2.zero;
}

public class UIAtlas : UnityEngine.Object
{
    public UIAtlas replacement;
    public Material spriteMaterial;
}

public class UIFont : UnityEngine.Object
{
    public UIFont replacement;
}

public class TweenAlpha : MonoBehaviour
{
    float from, to, duration, elapsed;

    /// <summary>Moves the alpha of the object's widget to the value over the duration.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        UIWidget widget = go.GetComponent<UIWidget>();
        tween.from = widget != null ? widget.alpha : 1f;
        tween.to = alpha;
        tween.duration = duration;
        tween.elapsed = 0f;
        tween.enabled = true;
        if (duration <= 0f) tween.Update();
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.alpha = from + (to - from) * t;
        if (t >= 1f) enabled = false;
    }
}

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }

    public enum EnableCondition { DoNothing, EnableThenPlay }

    public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }
}

public class ActiveAnimation
{
    /// <summary>How long a clip plays here, since no clip data is loaded.</summary>
    public const float ClipLength = 0.5f;

    public static ActiveAnimation Play(Animation anim, AnimationOrTween.Direction playDirection)
    {
        return Play(anim, null, playDirection, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
    }

    public static ActiveAnimation Play(Animation anim, string clipName, AnimationOrTween.Direction playDirection)
    {
        return Play(anim, clipName, playDirection, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
    }

    /// <summary>Plays the clip; enables the object first and disables it once the clip has played, as asked.</summary>
    public static ActiveAnimation Play(Animation anim, string clipName, AnimationOrTween.Direction playDirection,
        AnimationOrTween.EnableCondition enableBeforePlay, AnimationOrTween.DisableCondition disableCondition)
    {
        if (anim == null) return null;
        if (enableBeforePlay == AnimationOrTween.EnableCondition.EnableThenPlay) NGUITools.SetActive(anim.gameObject, true);
        if (clipName != null) anim.Play(clipName); else anim.Play();
        if ((int)disableCondition == (int)playDirection)
            anim.gameObject.AddComponent<ClipEnd>().at = Time.time + ClipLength;
        return new ActiveAnimation();
    }

    class ClipEnd : MonoBehaviour
    {
        public float at;

        void Update()
        {
            if (Time.time + Engine.FrameTime / 2 < at) return;
            Destroy(this);
            GetComponent<Animation>().isPlaying = false;
            NGUITools.SetActive(gameObject, false);
        }
    }
}

public static class Localization
{
    public static string language = "ENGLISH";

    /// <summary>The key itself: no language table is loaded here.</summary>
    public static string Get(string key, bool warnIfMissing = true) { return key; }
}

public static class NGUITools
{
    /// <summary>The clips played, in order, for the player and the tests.</summary>
    public static readonly List<AudioClip> played = new List<AudioClip>();

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
            go.transform.localPosition = prefab.transform.localPosition;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>Destroys the object; a GameObject leaves its parent at once.</summary>
    public static void Destroy(UnityEngine.Object obj)
    {
        if (!obj) return;
        if (obj is GameObject go) go.transform.parent = null;
        UnityEngine.Object.Destroy(obj);
    }

    public static void DestroyChildren(Transform t)
    {
        foreach (Transform child in t) Destroy(child.gameObject);
    }

    public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }

    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        // Nothing is heard and the volume and pitch are ignored; NGUI plays the clip through an
        // AudioSource and returns that source, where this stub only records the clip and returns
        // null.
        if (clip != null && !AudioListener.pause) played.Add(clip);
        return null;
    }
}

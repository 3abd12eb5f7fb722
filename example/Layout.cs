using ChBgLib.Util;
using UnityEngine;

/// <summary>
/// Helpers for laying out what a scene holds, with serialized fields set as the engine sets them.
/// </summary>
public static class Layout
{
    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    public static T With<T>(this T component, string field, object value) where T : Component
    {
        EngineHost.SetField(component, field, value);
        return component;
    }

    /// <summary>A label that shows the text of a key.</summary>
    public static UILabel Label(GameObject parent, string name, string key)
    {
        GameObject go = Child(parent, name);
        UILabel label = go.AddComponent<UILabel>();
        if (key != null)
        {
            go.AddComponent<LocaScript>().With("m_key", key);
        }
        return label;
    }

    /// <summary>A labelled button that carries out a menu command.</summary>
    public static MenuCommand Button(GameObject parent, string name, string key, MenuCommandType type, string value)
    {
        GameObject go = Label(parent, name, key).gameObject;
        return go.AddComponent<MenuCommand>().With("m_type", type).With("m_value", value);
    }

    /// <summary>An animation holding clips of the given length.</summary>
    public static Animation Anim(GameObject go, float length, params string[] clips)
    {
        Animation anim = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
        foreach (string clip in clips)
        {
            anim.AddClip(new AnimationClip(length), clip);
        }
        return anim;
    }

    /// <summary>A menu with show and hide animations of the given length.</summary>
    public static Menu Menu(string name, bool isStartMenu, string backMenu, float animLength)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        Animation anim = go.AddComponent<Animation>();
        anim.AddClip(new AnimationClip(animLength), name + "_Show");
        anim.AddClip(new AnimationClip(animLength), name + "_Hide");
        return go.AddComponent<Menu>()
            .With("m_showAnimation", name + "_Show")
            .With("m_hideAnimation", name + "_Hide")
            .With("m_isStartMenu", isStartMenu)
            .With("m_backMenu", backMenu);
    }

    /// <summary>An overlay that the object registry finds by its name.</summary>
    public static HideShowDisplay Overlay(GameObject parent, string name)
    {
        GameObject go = Child(parent, name);
        go.AddComponent<ObjectRegestryEntry>();
        return go.AddComponent<HideShowDisplay>();
    }

    /// <summary>The message popup with one button.</summary>
    public static ErrorMessagePopup ErrorPopup()
    {
        var go = new GameObject("ErrorMessagePopup");
        go.SetActive(false);
        ErrorMessagePopup popup = go.AddComponent<ErrorMessagePopup>();
        popup.With("m_caption", Label(go, "Caption", null)).With("m_text", Label(go, "Text", null))
            .With("m_button", Button(go, "Btn_Close", null, MenuCommandType.SendMessage, "OnClose").GetComponent<UILabel>());
        go.SetActive(true);
        return popup;
    }

    /// <summary>The yes or no popup.</summary>
    public static ConfirmationPopup Confirmation()
    {
        var go = new GameObject("ConfirmationPopup");
        go.SetActive(false);
        ConfirmationPopup popup = go.AddComponent<ConfirmationPopup>();
        popup.With("m_title", Label(go, "Title", null)).With("m_text", Label(go, "Text", null))
            .With("m_yes", Button(go, "Btn_Yes", null, MenuCommandType.SendMessage, "OnYes").GetComponent<UILabel>())
            .With("m_no", Button(go, "Btn_No", null, MenuCommandType.SendMessage, "OnNo").GetComponent<UILabel>());
        go.SetActive(true);
        return popup;
    }
}

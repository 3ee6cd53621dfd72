// A stand-in for Unity's UI and events and for TextMeshPro, which cannot run here.
using System;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event Action listeners;

        public void AddListener(UnityAction call) => listeners += () => call();

        public void Invoke() => listeners?.Invoke();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";

        public void SetText(string value) => text = value;
    }

    /// <summary>An input field calls Validate for each typed character; (char)0 refuses it.</summary>
    public abstract class TMP_InputValidator : UnityEngine.ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}

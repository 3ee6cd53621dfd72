// A stand-in for Unity, which cannot run here: the built-in components the scripts use. Nothing is
// drawn or heard; each keeps the values the scripts set.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A trigger box one unit square, centred on the object.</summary>
    public class Collider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        /// <summary>The flags that are on, for the host's screen.</summary>
        public IEnumerable<string> boolsOn => bools.Where(b => b.Value).Select(b => b.Key);
    }

    public class SpriteRenderer : Behaviour
    {
        public bool flipX;
        public Color color = new Color(1, 1, 1);
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}

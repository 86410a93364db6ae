// Stand-in for Unity's assets and built-in components: audio, animation, particles, renderers, physics.
// Nothing is drawn, played or simulated; each keeps the state that the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds; no sound data is loaded, so a set-up may give it.</summary>
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip that was played last.</summary>
        public string clip = "";
        public bool isPlaying, playAutomatically = true;

        public bool Play() { isPlaying = true; return true; }

        public bool Play(string animation) { clip = animation; isPlaying = true; return true; }

        public void Stop() { isPlaying = false; }

        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get { return states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState(); }
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        /// <summary>The triggers set and not yet reset, and the floats, as the game sets them.</summary>
        public readonly HashSet<string> triggers = new HashSet<string>();
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetTrigger(string name) { triggers.Add(name); }

        public void ResetTrigger(string name) { triggers.Remove(name); }

        public void SetFloat(string name, float value) { floats[name] = value; }

        /// <summary>The animator's graph is not simulated, so no layer is in a named state.</summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = "" }; }
    }

    public class AnimationCurve
    {
        /// <summary>A plain ease-in-out from 0 to 1.</summary>
        public float Evaluate(float time)
        {
            time = Mathf.Clamp01(time);
            return time * time * (3f - 2f * time);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public int width, height;

        public Texture2D() { }

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material(), new Material(), new Material() };
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public readonly Dictionary<int, float> blendShapes = new Dictionary<int, float>();

        public void SetBlendShapeWeight(int index, float value) { blendShapes[index] = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        public Bounds bounds { get { return new Bounds { size = transform.localScale }; } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
    }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        public void AddForce(Vector2 force, ForceMode2D mode) { velocity = new Vector2(velocity.x + force.x, velocity.y + force.y); }
    }
}

namespace UnityEngine
{
    public static class AudioListener
    {
        /// <summary>True silences all the game's audio.</summary>
        public static bool pause;
    }

    public class AnimationState
    {
        public float speed = 1f;
        public float length = 1f;
    }
}

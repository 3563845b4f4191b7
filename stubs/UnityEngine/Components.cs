// Stand-in for the Unity engine: the components the scripts use. They keep their state; nothing
// is simulated, drawn or played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    /// <summary>Keeps velocity and gravity; nothing moves by itself.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        /// <summary>An impulse adds to the velocity (unit mass); a continuous force needs physics, which is not simulated.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse) velocity += force;
        }
    }

    public class Collider2D : Behaviour { }

    /// <summary>What OnCollisionEnter2D receives: the other object's collider and object.</summary>
    public class Collision2D
    {
        public Collision2D(Collider2D collider) { this.collider = collider; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public bool flipX, flipY;
        public Sprite sprite;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool playing, paused;
        public bool isPlaying => playing && !paused && enabled;
        public void Play() { playing = true; paused = false; }
        public void Pause() => paused = true;
        public void UnPause() => paused = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Light : Behaviour { }

    /// <summary>An orthographic camera over a 1920 x 1080 screen.</summary>
    public class Camera : Behaviour
    {
        const float ScreenWidth = 1920f, ScreenHeight = 1080f;
        public float orthographicSize = 5f;

        /// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / ScreenHeight;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - ScreenWidth / 2f) * unitsPerPixel, centre.y + (position.y - ScreenHeight / 2f) * unitsPerPixel, position.z);
        }
    }

    public class ParticleSystem : Component
    {
        Color startColor = Color.white;
        public MainModule main => new MainModule(this);

        /// <summary>A view of the system's settings: what is set on it is set on the system.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public Color startColor { get => system.startColor; set => system.startColor = value; }
        }
    }
}

// Stand-in for the Unity engine: the GUI, render, sound and physics components that the scripts in
// src/ use. No renderer, mixer or physics solver is here: each keeps the state the scripts set and
// does the plain part of its work (sounds played are recorded, rigidbodies move by their forces,
// animation clips run for their length, a ray finds the nearest collider's box). Contacts and
// triggers are not detected: the host sends OnCollisionEnter, OnTriggerExit and
// OnParticleCollision itself, as the physics engine would.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        // No pixels exist here: the textures that read the screen, each with the area it read.
        public static readonly List<Texture2D> reads = new List<Texture2D>();
        public readonly int width, height;
        public Rect readArea;
        public bool applied;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public void ReadPixels(Rect source, int destX, int destY)
        {
            readArea = source;
            reads.Add(this);
        }

        public void Apply() => applied = true;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public Material material = new Material();
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
        Matrix4x4? projection;

        // The first active camera on an object tagged MainCamera.
        public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        public Matrix4x4 projectionMatrix
        {
            get => projection ?? Matrix4x4.Perspective(fieldOfView, (float)Screen.width / Screen.height, nearClipPlane, farClipPlane);
            set => projection = value;
        }

        // Camera space looks down -z.
        public Matrix4x4 worldToCameraMatrix =>
            Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;

        public Ray ScreenPointToRay(Vector3 position)
        {
            var tan = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
            var direction = new Vector3((2 * position.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * position.y / Screen.height - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public class AnimationState
    {
        public float speed = 1, time, length;
        // True while the clip plays.
        public bool enabled;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        public AnimationState this[string name] => clips.TryGetValue(name, out var state) ? state : null;
        public bool isPlaying => clips.Values.Any(s => s.enabled);

        // Host side: the clips that the scene's animation holds, with their lengths in seconds.
        public void AddClip(string name, float length) => clips[name] = new AnimationState { length = length };

        public bool Play(string name)
        {
            foreach (var state in clips.Values) state.enabled = false;
            clips[name].enabled = true;
            return true;
        }

        // A clip stops, back at time 0, once it runs past its end, or below 0 when reversed.
        internal void Advance(float deltaTime)
        {
            foreach (var state in clips.Values.Where(s => s.enabled))
            {
                state.time += deltaTime * state.speed;
                if (state.time > state.length || state.time < 0) { state.enabled = false; state.time = 0; }
            }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        // Each one-shot sound played, with the volume it was given.
        public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();

        public void Play() => isPlaying = true;
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add((clip, volumeScale));
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
        public float playbackSpeed = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Clear() { }
    }

    public class InteractiveCloth : Component
    {
        public float density = 1;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        Vector3 force;

        public void AddForce(Vector3 force) => this.force += force;

        // One fixed step: the force gathered moves the velocity, the velocity moves the object.
        internal void Step()
        {
            velocity += force / mass * Time.fixedDeltaTime;
            force = Vector3.zero;
            transform.position += velocity * Time.fixedDeltaTime;
        }
    }

    public class Collider : Component
    {
        // Host side: the size of the box around the object.
        public Vector3 size = Vector3.one;
        public Bounds bounds => new Bounds(transform.position, size);
    }

    // Host side: made from the other collider of a contact.
    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        // The pairs of colliders whose contacts are ignored.
        public static readonly List<(Collider, Collider)> ignored = new List<(Collider, Collider)>();

        public static void IgnoreCollision(Collider collider1, Collider collider2) => ignored.Add((collider1, collider2));

        // The nearest active collider whose box the ray enters.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            foreach (var c in Engine.Live<Collider>())
            {
                Bounds b = c.bounds;
                float near = 0, far = float.MaxValue;
                for (int axis = 0; axis < 3 && near <= far; axis++)
                {
                    float o = Axis(ray.origin, axis), d = Axis(ray.direction, axis);
                    float lo = Axis(b.center - b.extents, axis), hi = Axis(b.center + b.extents, axis);
                    if (d == 0) { if (o < lo || o > hi) near = float.PositiveInfinity; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && near < nearest)
                {
                    nearest = near;
                    hitInfo = new RaycastHit { collider = c, distance = near };
                }
            }
            return hitInfo.collider;
        }

        static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }
}

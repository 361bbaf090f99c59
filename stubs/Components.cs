// Stand-in for the Unity engine's components and assets (physics, audio, animation, rendering, UI):
// they keep their state and nothing is simulated or drawn; the host says where things are and what
// touched what. What a player would hear is printed as a line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object { }

    public class PhysicMaterial : Object { }

    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length = 1;
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public float mass = 1;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (!isKinematic) velocity = velocity + force * (1 / mass);
        }
    }

    public class SpringJoint : Component
    {
        public Vector3 anchor;
        public Rigidbody connectedBody;
        public float spring;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public PhysicMaterial sharedMaterial;

        // Unity hands out a copy named "NAME (Instance)".
        public PhysicMaterial material
        {
            get
            {
                string shared = sharedMaterial?.name ?? "Default";
                if (!shared.EndsWith(" (Instance)")) sharedMaterial = new PhysicMaterial { name = shared + " (Instance)" };
                return sharedMaterial;
            }
        }
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest enabled collider the ray enters, each taken as the box of its transform's
        // position and localScale; a box that holds the ray's start is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float nearest = float.PositiveInfinity;
            foreach (Collider c in Host.All<Collider>().Where(c => c.enabled))
            {
                // Unlike Unity, every collider, sphere and capsule included, is this box from
                // localScale alone, ignoring rotation, parent scale and the collider's own size
                // and centre.
                Vector3 centre = c.transform.position, scale = c.transform.localScale;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i], low = centre[i] - scale[i] / 2, high = centre[i] + scale[i] / 2;
                    inside &= o > low && o < high;
                    if (d == 0)
                    {
                        if (o < low || o > high) exit = float.NegativeInfinity;
                        continue;
                    }
                    enter = Math.Max(enter, Math.Min((low - o) / d, (high - o) / d));
                    exit = Math.Min(exit, Math.Max((low - o) / d, (high - o) / d));
                }
                if (inside || enter < 0 || enter > exit || enter >= nearest) continue;
                nearest = enter;
                hit = new RaycastHit { point = ray.origin + ray.direction * enter, collider = c };
            }
            return hit.collider != null;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public float emissionRate;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out bool v) && v;
    }

    // Plays its clip until the clip's length has passed, in real time.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        float end;
        public bool isPlaying => clip != null && Host.Clock < end;

        public void Play()
        {
            if (clip == null) return;
            end = Host.Clock + clip.length;
            Console.WriteLine("sound " + clip.name + " on " + name);
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : Component
    {
        public float value;
    }
}

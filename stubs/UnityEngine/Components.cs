// Stand-in for the Unity components that the scripts read and write (Camera, GUITexture, GUIText,
// Material, MeshRenderer, AudioClip, AudioSource, Collision, EllipsoidParticleEmitter). Nothing is
// drawn or heard: they keep their state, and the player prints it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        // A perspective camera with 60 degrees of vertical field of view over the whole screen:
        // x and y in pixels from the bottom left, z the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float focal = Screen.height / 2f / System.MathF.Tan(System.MathF.PI / 6);
            return new Vector3(Screen.width / 2f + view.x * focal / view.z, Screen.height / 2f + view.y * focal / view.z, view.z);
        }
    }

    public class GUITexture : Component
    {
        public Color color;
        public Rect pixelInset;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class GUIText : Component
    {
        public string text = "";
        public Vector2 pixelOffset;
        public Material material = new Material();
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class EllipsoidParticleEmitter : Component
    {
        public bool enabled = true;
        public float maxSize;
        public Vector3 localVelocity;
        public Vector3 rndVelocity;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        // There is no sound device: what was played is kept for the player to print.
        public static readonly List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip.name);
        }
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }
}

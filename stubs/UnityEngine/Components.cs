// Stand-in for the engine's built-in components and render settings: they keep what the game sets, so that it can be seen.
using System;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The last trigger set.</summary>
        public string trigger;

        public void SetTrigger(string name) { trigger = name; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        /// <summary>
        /// Prints the clip name and ignores volumeScale. Unity plays the clip once, scaled by
        /// volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { Console.WriteLine("sound " + clip.name); }

        /// <summary>Plays the clip on a new object at the point, which goes a second later.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(go, 1f);
        }
    }

    public enum LightShadows { None, Hard }

    public class Light : Behaviour
    {
        public LightShadows shadows;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>
        /// Tests only pixelInset here. In Unity the texture's screen rectangle also depends on its
        /// transform's position and scale.
        /// </summary>
        public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public class Collider : Component { }

    public class Sprite : Object { }

    public class Texture2D : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class RenderSettings
    {
        public static Rendering.AmbientMode ambientMode;
        public static Color ambientSkyColor;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static Color color = new Color(1f, 1f, 1f);

        public static void DrawTexture(Rect position, Texture2D image) { }
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox, Flat }
}

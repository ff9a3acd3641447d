// Stand-in for the Unity engine (UnityEngine): rendering, GUI and sound. There is no renderer, screen or
// sound device: these hold what the scripts set, and record what they draw and play for the host to read.
// See README.md.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public sealed class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public sealed class Light : Behaviour
    {
        public float range = 10;
    }

    public sealed class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public sealed class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public sealed class GUIText : Behaviour
    {
        public string text = "";
    }

    public sealed class GUISkin : Object { }

    public sealed class Texture2D : Object { }

    public static class GUI
    {
        public static GUISkin skin;

        // Host side: the rects drawn in this frame's GUI pass.
        public static readonly List<Rect> drawn = new List<Rect>();

        public static bool Button(Rect position, string text, string style)
        {
            drawn.Add(position);
            return Tapped(position);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            drawn.Add(position);
            return Tapped(position) ? !value : value;
        }

        private static bool Tapped(Rect position)
        {
            return EngineHost.tap.HasValue && position.Contains(EngineHost.tap.Value);
        }
    }

    public static class Gizmos
    {
        // Host side: the names of the icons drawn.
        public static readonly List<string> icons = new List<string>();

        public static void DrawIcon(Vector3 center, string name) { icons.Add(name); }
    }

    public sealed class AudioClip : Object
    {
        public float length;
    }

    public sealed class AudioSource : Behaviour
    {
        // Host side: what was asked to be played.
        public static readonly List<KeyValuePair<AudioClip, Vector3>> playedAtPoint = new List<KeyValuePair<AudioClip, Vector3>>();
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            playedAtPoint.Add(new KeyValuePair<AudioClip, Vector3>(clip, position));
        }
    }
}

// Stand-in for the Unity engine's camera, renderers, assets, audio, immediate-mode GUI and UI
// components. Nothing is drawn or played: each keeps the state that the game sets and reads.
// Assets are blank placeholders that carry a name. Not Unity's code.
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component
    {
        Material own;

        /// <summary>
        /// This renderer's own material.
        /// </summary>
        public Material material { get => own ??= new Material { name = "Default-Material" }; set => own = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;
    }

    /// <summary>
    /// A perspective camera looking down its transform's forward axis.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
        Matrix4x4? projection;

        /// <summary>
        /// The first active, enabled camera on an object tagged MainCamera.
        /// </summary>
        public static Camera main => PlayerLoop.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Matrix4x4 projectionMatrix
        {
            get => projection ?? Matrix4x4.Perspective(fieldOfView, (float)Screen.width / Screen.height, nearClipPlane, farClipPlane);
            set => projection = value;
        }

        /// <summary>
        /// World to camera space, where the camera looks down negative z.
        /// </summary>
        public Matrix4x4 worldToCameraMatrix =>
            Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TR(transform.position, transform.rotation).inverse;
    }

    public class GUIStyle { }

    public static class GUI
    {
        /// <summary>
        /// True when this frame's tap falls inside the button.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) => PlayerLoop.tap is Vector2 p && position.Contains(p);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }
}

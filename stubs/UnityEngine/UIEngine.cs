// Stands in for the UnityEngine types the screens use beside uGUI: CanvasGroup, UIVertex, raycast filter, RectTransformUtility, textures, sprites, cameras, key input.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor
    {
        MiddleLeft = 3, MiddleRight = 5,
    }

    public enum CameraClearFlags
    {
        Skybox = 1, SolidColor = 2, Depth = 3,
    }

    public enum KeyCode
    {
        Escape = 27, Home = 278,
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public partial struct UIVertex
    {
        public Vector3 position;
        public Color32 color;

        public static UIVertex simpleVert = new UIVertex { position = Vector3.zero, color = new Color32(255, 255, 255, 255) };
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
        public bool interactable { get; set; } = true;
    }

    public sealed partial class RectTransformUtility
    {
        // Screen space is the world space of an overlay canvas placed at the screen's centre.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            // The cam argument is ignored in this stub, and the screen point is used as a world
            // position at the rect's depth. Unity instead casts a ray through a given camera.
            return rect.rect.Contains(rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z)));
        }
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public partial class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is dropped here, while Unity's RenderTexture keeps it as the bit
        /// count of its depth buffer.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

        public int antiAliasing { get; set; } = 1;
    }

    public sealed partial class Sprite : Object
    {
        public Texture2D texture { get; set; }
    }

    public partial class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    // Unity's built-in layers and the project's UI3D layer, the one its UI effect camera culls (26).
    public partial struct LayerMask
    {
        private static readonly Dictionary<string, int> sLayers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }, { "UI3D", 26 },
        };

        public static int NameToLayer(string layerName) { return sLayers.TryGetValue(layerName, out int layer) ? layer : -1; }
    }

    public sealed partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public sealed partial class Camera : Behaviour
    {
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
    }

    // No input device: the host (a run or a test) presses keys, each down for the next frame.
    public static partial class Input
    {
        private static readonly HashSet<KeyCode> sPressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> sDown = new HashSet<KeyCode>();
        private static int sDownFrame = -1;

        public static void pressKey(KeyCode key) { sPressed.Add(key); }

        public static bool GetKeyDown(KeyCode key)
        {
            if (sDownFrame != Time.frameCount)
            {
                sDownFrame = Time.frameCount;
                sDown.Clear();
                sDown.UnionWith(sPressed);
                sPressed.Clear();
            }
            return sDown.Contains(key);
        }
    }
}

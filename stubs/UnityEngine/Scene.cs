// Stands in for UnityEngine's camera, 2D renderer, animator and 2D physics components used by the battle scene.
namespace UnityEngine
{
    public sealed partial class Camera : Behaviour
    {
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }

    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed partial class SpriteRenderer : Renderer
    {
    }

    public sealed partial class Animator : Behaviour
    {
    }

    public partial class Collider2D : Behaviour
    {
    }

    public sealed partial class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    /// <summary>
    /// Unity's enum also has StartAsleep; this stub lists only NeverSleep and StartAwake.
    /// </summary>
    public enum RigidbodySleepMode2D
    {
        NeverSleep,
        StartAwake,
    }

    public sealed partial class Rigidbody2D : Component
    {
        public RigidbodySleepMode2D sleepMode { get; set; } = RigidbodySleepMode2D.StartAwake;
    }
}

// Stand-in for UnityEngine's rendering, audio and animation components, kept as state only:
// nothing is drawn or heard.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public int sortingLayerID;
        public string sortingLayerName = "Default";
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public class MeshRenderer : Renderer { }
    public class LineRenderer : Renderer
    {
        readonly System.Collections.Generic.List<Vector3> positions = new System.Collections.Generic.List<Vector3> { Vector3.zero, Vector3.zero };
        public void SetPosition(int index, Vector3 position)
        {
            while (positions.Count <= index) positions.Add(Vector3.zero);
            positions[index] = position;
        }
        [System.Obsolete] public void SetWidth(float start, float end) { }
        [System.Obsolete] public void SetColors(Color start, Color end) { }
    }

    public class ParticleSystem : Component
    {
        [System.Obsolete] public float startSize = 1f;
        public void Play() { }
    }

    public class Camera : Behaviour
    {
        static Camera mainCamera;
        public float orthographicSize = 5f;

        /// <summary>The enabled camera of an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                if (mainCamera != null && mainCamera.isActiveAndEnabled && mainCamera.tag == "MainCamera") return mainCamera;
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.enabled) return mainCamera = c;
                }
                return null;
            }
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize * 2f, w = h * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width - 0.5f) * w, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public void Play() { }
        public void Stop() { }
    }
    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    /// <summary>No clips, so no animation: its state is whether it is enabled.</summary>
    public class Animator : Behaviour { }
}

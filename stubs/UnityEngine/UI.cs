// Stand-in for UnityEngine.UI, kept as state only (nothing is drawn): Text, Image, Slider (clamps
// its value), Toggle, Button, InputField, and the mesh-effect base (BaseMeshEffect, VertexHelper).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { MiddleLeft, MiddleRight }
}

namespace UnityEngine.UI
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public TextAnchor alignment;
    }
    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : UIBehaviour { }
    public class Toggle : UIBehaviour
    {
        public bool isOn = true;
    }
    public class Slider : UIBehaviour
    {
        public float minValue;
        public float maxValue = 1f;
        float current;
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
    public class InputField : UIBehaviour
    {
        public Text textComponent;
        string current = "";
        public string text
        {
            get { return current; }
            set
            {
                current = value ?? "";
                if (textComponent != null) textComponent.text = current;   // its text child shows what is typed
            }
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
    /// <summary>A graphic's vertices for mesh effects.</summary>
    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();
        public int currentVertCount { get { return vertices.Count; } }
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); stream.AddRange(vertices); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
    }
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }
}

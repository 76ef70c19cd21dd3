// Stands in for UnityEngine.UI (uGUI): graphics, Text, Image, RawImage, Button, InputField hold their values; a mesh is rebuilt at once when dirtied.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class VertexHelper
    {
        private readonly List<UIVertex> mVerts = new List<UIVertex>();
        private readonly List<int> mIndices = new List<int>();

        public void Clear() { mVerts.Clear(); mIndices.Clear(); }
        public void AddVert(UIVertex v) { mVerts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { mIndices.Add(idx0); mIndices.Add(idx1); mIndices.Add(idx2); }
    }

    public partial class Graphic : UIBehaviour
    {
        private Color mColor = Color.white;
        private readonly VertexHelper mVertexHelper = new VertexHelper();

        /// <summary>
        /// Unity's setter also marks the vertices dirty when the colour changes; this stub only
        /// stores it.
        /// </summary>
        public virtual Color color { get { return mColor; } set { mColor = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }

        // Unity rebuilds the mesh at the next canvas update; here it is rebuilt at once.
        public virtual void SetAllDirty() { OnPopulateMesh(mVertexHelper); }
        /// <summary>
        /// Unity's base Graphic adds a quad of the rect in the graphic's colour here; this stub
        /// only clears, so a plain Graphic gets no vertices.
        /// </summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
    }

    public partial class MaskableGraphic : Graphic { }

    public partial class Text : MaskableGraphic
    {
        private string mText = "";

        public virtual string text { get { return mText; } set { mText = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; }

        // Lines wrapped at the rect width, each glyph taken as fontSize wide and high.
        public virtual float preferredHeight
        {
            get
            {
                int perLine = Mathf.Max(1, (int)(rectTransform != null ? rectTransform.rect.width / fontSize : 1f));
                int lines = 0;
                foreach (string line in mText.Split('\n')) lines += Mathf.Max(1, (line.Length + perLine - 1) / perLine);
                return lines * fontSize;
            }
        }
    }

    public partial class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public partial class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public partial class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public partial class Button : Selectable
    {
        public partial class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public partial class InputField : Selectable
    {
        private string mText = "";

        public string text { get { return mText; } set { mText = value ?? ""; } }
    }
}

// Stands in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Internal;

namespace UnityEngine
{
    public partial class Object
    {
        private static int sNextId;
        // While above 0, GameObjects built are assets (Resources, Instantiate in progress): no frame loop, not in the scene.
        internal static int sBuildingAsset;
        private int mInstanceId = ++sNextId;
        private string mName = "";
        internal bool mDestroyed;

        public virtual string name { get { return mName; } set { mName = value; } }
        public int GetInstanceID() { return mInstanceId; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.mDestroyed, bn = (object)b == null || b.mDestroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && mDestroyed; }
        public override int GetHashCode() { return mInstanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { FrameLoop.destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { FrameLoop.destroy(obj, t); }
        /// <summary>
        /// DontDestroyOnLoad does nothing in this stub, while Unity keeps the object and its
        /// hierarchy alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Instantiate((Object)original, parent, worldPositionStays);
        }
        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Component comp = original as Component;
            GameObject source = comp != null ? comp.gameObject : original as GameObject;
            if (source == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.mInstanceId = ++sNextId;
                copy.mName = original.name + "(Clone)";
                copyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone;
            sBuildingAsset++;
            try
            {
                clone = cloneTree(source, map);
                foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                {
                    if (pair.Key is Component && !(pair.Key is Transform))
                    {
                        copyFields(pair.Key, pair.Value, map);
                    }
                }
            }
            finally
            {
                sBuildingAsset--;
            }
            clone.name = source.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, worldPositionStays);
            FrameLoop.enterScene(clone);
            return comp != null ? (Object)map[comp] : clone;
        }

        private static GameObject cloneTree(GameObject source, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name, source.transform.GetType());
            map[source] = go;
            map[source.transform] = go.transform;
            go.mActiveSelf = source.mActiveSelf;
            go.tag = source.tag;
            go.layer = source.layer;
            copyFields(source.transform, go.transform, map);
            foreach (Component c in source.mComponents)
            {
                if (c is Transform) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.mGameObject = go;
                go.mComponents.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in source.transform.mChildren)
            {
                GameObject cc = cloneTree(child.gameObject, map);
                cc.transform.mParent = go.transform;
                go.transform.mChildren.Add(cc.transform);
            }
            return go;
        }

        // Copies a component's fields as Unity's serializer would (all fields of the stand-in's own types), remapping references into the copied tree.
        private static void copyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.DeclaringType == typeof(Component) || f.DeclaringType == typeof(MonoBehaviour) ||
                        (f.DeclaringType == typeof(Transform) && (f.Name == "mParent" || f.Name == "mChildren")) || f.IsDefined(typeof(NonSerializedAttribute), false) ||
                        (!engine && (f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)))))
                    {
                        continue;
                    }
                    f.SetValue(to, cloneValue(f.GetValue(from), map));
                }
            }
        }

        private static object cloneValue(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType) return value;
            object done;
            if (map.TryGetValue(value, out done)) return done;
            Type t = value.GetType();
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                map[value] = copy;
                for (int i = 0; i < copy.Length; ++i) copy.SetValue(cloneValue(array.GetValue(i), map), i);
                return copy;
            }
            bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
            // Objects whose types are neither List nor marked Serializable nor defined in this
            // assembly, and all delegates, are shared by reference between original and clone
            // here. Unity does not serialize such fields, so its clone keeps whatever the field
            // initializer gave it.
            if (value is Object || value is Delegate || !(list || t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == typeof(Object).Assembly)) return value;
            object clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
            map[value] = clone;
            for (; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(clone, cloneValue(f.GetValue(value), map));
                }
            }
            return clone;
        }
    }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal Transform mTransform;
        internal bool mActiveSelf = true;
        internal bool mAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            mAsset = sBuildingAsset > 0;
            Type transformType = typeof(Transform);
            if (components != null)
            {
                foreach (Type t in components) if (typeof(Transform).IsAssignableFrom(t)) transformType = t;
            }
            mTransform = (Transform)Activator.CreateInstance(transformType, true);
            mTransform.mGameObject = this;
            mComponents.Add(mTransform);
            if (!mAsset) FrameLoop.sObjects.Add(this);
            if (components != null)
            {
                foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
            }
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return mActiveSelf; } }
        public bool activeInHierarchy { get { return mActiveSelf && (mTransform.mParent == null || mTransform.mParent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value) return;
            mActiveSelf = value;
            FrameLoop.refreshTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == mTransform.GetType() || componentType.IsAssignableFrom(mTransform.GetType())) return null;
                Transform t = (Transform)Activator.CreateInstance(componentType, true);
                t.takeOver(mTransform);
                mComponents[mComponents.IndexOf(mTransform)] = t;
                mTransform = t;
                return t;
            }
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("The component " + componentType.Name + " can't be added because " + name + " already contains the same component.");
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type rt in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (rt != null && GetComponent(rt) == null) AddComponent(rt);
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.mGameObject = this;
            mComponents.Add(c);
            if (c is MonoBehaviour mb && !mAsset) FrameLoop.add(mb);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in mComponents) if (!c.mDestroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in mComponents) if (!c.mDestroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>() { List<T> list = new List<T>(); GetComponents(list); return list.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in mComponents) if (!c.mDestroyed && c is T t) results.Add(t);
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            collect(this, includeInactive, list);
            return list.ToArray();
        }
        private static void collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.mComponents) if (!c.mDestroyed && c is T t) list.Add(t);
            foreach (Transform child in go.mTransform.mChildren) collect(child.gameObject, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = mTransform; t != null; t = t.mParent)
            {
                T c = t.gameObject.GetComponent<T>();
                // This stub checks inactive GameObjects as well, while Unity's
                // GetComponentInParent without arguments skips inactive GameObjects.
                if (c != null) return c;
            }
            return default(T);
        }

        // Finds an active GameObject by name, or by path from a root ("/root/child" or "root/child").
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string root = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject go in FrameLoop.sObjects)
                {
                    if (go.mTransform.mParent != null || go.name != root || go.mDestroyed) continue;
                    Transform t = cut < 0 ? go.mTransform : go.mTransform.Find(path.Substring(cut + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in FrameLoop.sObjects)
            {
                if (go.name == name && !go.mDestroyed && go.activeInHierarchy) return go;
            }
            return null;
        }
    }

    public partial class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject.mTransform; } }
        public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }
        public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }

        public T GetComponent<T>() { return mGameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return mGameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return mGameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return mGameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return mGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return mGameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return mGameObject.GetComponentInParent<T>(); }
    }

    public partial class Behaviour : Component
    {
        private bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (this is MonoBehaviour mb) FrameLoop.refresh(mb);
            }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool mAwoken;
        internal bool mStarted;
        internal bool mLive;

        public Coroutine StartCoroutine(IEnumerator routine) { return FrameLoop.startCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FrameLoop.findMethod(GetType(), methodName);
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            return FrameLoop.startCoroutine(this, (IEnumerator)m.Invoke(this, args), methodName);
        }
    }

    public partial class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mLocalPosition = Vector3.zero;
        private Quaternion mLocalRotation = Quaternion.identity;
        private Vector3 mLocalScale = Vector3.one;

        protected Transform() { }

        internal void takeOver(Transform old)
        {
            mGameObject = old.mGameObject;
            mParent = old.mParent;
            mChildren.AddRange(old.mChildren);
            foreach (Transform c in mChildren) c.mParent = this;
            if (mParent != null) mParent.mChildren[mParent.mChildren.IndexOf(old)] = this;
            mLocalPosition = old.mLocalPosition;
            mLocalRotation = old.mLocalRotation;
            mLocalScale = old.mLocalScale;
        }

        public Transform parent { get { return mParent; } set { SetParent(value, true); } }
        public int childCount { get { return mChildren.Count; } }
        public Transform GetChild(int index) { return mChildren[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(mChildren).GetEnumerator(); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == mParent) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            if (mParent != null) mParent.mChildren.Remove(this);
            mParent = p;
            if (p != null) p.mChildren.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                mLocalScale = new Vector3(div(scale.x, ps.x), div(scale.y, ps.y), div(scale.z, ps.z));
            }
            FrameLoop.refreshTree(mGameObject);
        }
        private static float div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in cur.mChildren) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        public void SetSiblingIndex(int index)
        {
            // A root Transform keeps its place in this stub, while Unity reorders root objects
            // among the scene's roots.
            if (mParent == null) return;
            mParent.mChildren.Remove(this);
            mParent.mChildren.Insert(Mathf.Clamp(index, 0, mParent.mChildren.Count), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
        public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }
        public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; } }
        public Vector3 localEulerAngles { get { return mLocalRotation.eulerAngles; } set { mLocalRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
            set { mLocalPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }
        public Vector3 lossyScale { get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = mLocalPosition + mLocalRotation * Vector3.Scale(mLocalScale, p);
            return mParent == null ? v : mParent.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(mLocalRotation) * ((mParent == null ? p : mParent.InverseTransformPoint(p)) - mLocalPosition);
            return new Vector3(div(v.x, mLocalScale.x), div(v.y, mLocalScale.y), div(v.z, mLocalScale.z));
        }
    }

    public sealed partial class RectTransform : Transform
    {
        private Vector2 mAnchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 mAnchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 mPivot = new Vector2(0.5f, 0.5f);
        private Vector2 mSizeDelta = new Vector2(100f, 100f);

        public Vector2 anchorMin { get { return mAnchorMin; } set { Vector2 p = anchoredPosition; mAnchorMin = value; anchoredPosition = p; } }
        public Vector2 anchorMax { get { return mAnchorMax; } set { Vector2 p = anchoredPosition; mAnchorMax = value; anchoredPosition = p; } }
        public Vector2 pivot { get { return mPivot; } set { mPivot = value; } }
        public Vector2 sizeDelta { get { return mSizeDelta; } set { mSizeDelta = value; } }

        private Rect parentRect { get { RectTransform p = mParent as RectTransform; return p != null ? p.rect : Rect.zero; } }

        // The point in the parent's space from which anchoredPosition is measured.
        private Vector2 anchorReference
        {
            get
            {
                Rect pr = parentRect;
                Vector2 a = new Vector2(Mathf.LerpUnclamped(mAnchorMin.x, mAnchorMax.x, mPivot.x), Mathf.LerpUnclamped(mAnchorMin.y, mAnchorMax.y, mPivot.y));
                return pr.position + Vector2.Scale(a, pr.size);
            }
        }

        public Vector2 anchoredPosition
        {
            get { return (Vector2)localPosition - anchorReference; }
            set { Vector2 p = anchorReference + value; localPosition = new Vector3(p.x, p.y, localPosition.z); }
        }

        public Rect rect
        {
            get
            {
                Rect pr = parentRect;
                Vector2 size = mSizeDelta + Vector2.Scale(mAnchorMax - mAnchorMin, pr.size);
                return new Rect(-mPivot.x * size.x, -mPivot.y * size.y, size.x, size.y);
            }
        }
    }
}

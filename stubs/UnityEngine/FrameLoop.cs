// Stands in for Unity's player loop: MonoBehaviour messages (Awake, OnEnable, Start, Update, ...), coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
        // The frame loop resumes a coroutine waiting on this once it turns false (WWW, AsyncOperation, ... override it).
        public virtual bool keepWaiting { get { return false; } }
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float mSeconds;
        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public sealed partial class WaitForFixedUpdate : YieldInstruction { }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour mOwner;
        internal IEnumerator mRoutine;
        internal string mMethodName;
        internal readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
        internal object mWait;
        internal int mWaitFrame;
        internal float mResumeTime;
        internal bool mDone;

        public override bool keepWaiting { get { return !mDone; } }
    }
}

namespace UnityEngine.Internal
{
    // Drives the MonoBehaviours of the scene: the Player (and tests) call runFrames; reset clears everything between tests.
    public static partial class FrameLoop
    {
        internal static readonly List<GameObject> sObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> sPendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> sMethods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static float sFixedTimeLeft;

        // Exceptions thrown by messages and coroutines: logged (as Unity does) and kept here for tests.
        public static readonly List<Exception> exceptions = new List<Exception>();
        public static bool inFrame { get; private set; }

        // Called at the start of each frame, before any message: hooks of other stand-ins (network polling, web requests).
        public static event Action onFrameStart;

        public static void runFrames(int count, float delta)
        {
            for (int i = 0; i < count; ++i) runFrame(delta);
        }

        public static void runFrame(float delta)
        {
            inFrame = true;
            try
            {
                Time.beginFrame(delta);
                onFrameStart?.Invoke();
                // Fixed steps have no cap here, so one large delta runs every fixed step it
                // covers. Unity limits the time a frame can add with Time.maximumDeltaTime.
                sFixedTimeLeft += delta * Time.timeScale;
                while (sFixedTimeLeft >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
                {
                    sFixedTimeLeft -= Time.fixedDeltaTime;
                    Time.inFixedTimeStep = true;
                    send("FixedUpdate", true);
                    stepCoroutines(typeof(WaitForFixedUpdate));
                    Time.inFixedTimeStep = false;
                }
                // Start runs here, after this frame's fixed steps, and FixedUpdate goes only to
                // started behaviours. So a behaviour gets no FixedUpdate in the frame it starts,
                // whereas in Unity Start comes before that frame's FixedUpdate.
                foreach (MonoBehaviour mb in sBehaviours.ToArray())
                {
                    if (mb.mLive && !mb.mStarted)
                    {
                        mb.mStarted = true;
                        call(mb, "Start");
                    }
                }
                send("Update", true);
                stepCoroutines(null);
                send("LateUpdate", true);
                stepCoroutines(typeof(WaitForEndOfFrame));
                // Pending destroys happen after the WaitForEndOfFrame coroutines, so those
                // coroutines still see objects destroyed during the frame. Unity destroys them
                // after the Update loop and before rendering, which is before end-of-frame
                // coroutines run.
                destroyPending();
            }
            finally
            {
                inFrame = false;
            }
        }

        // Clears the scene, the coroutines and the time, for a fresh run (tests).
        public static void reset()
        {
            foreach (GameObject go in sObjects.ToArray()) if (go.transform.parent == null) destroyNow(go);
            sObjects.Clear();
            sBehaviours.Clear();
            sCoroutines.Clear();
            sPendingDestroy.Clear();
            exceptions.Clear();
            sFixedTimeLeft = 0f;
            Time.reset();
        }

        private static void send(string message, bool started)
        {
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                if (mb.mLive && (!started || mb.mStarted)) call(mb, message);
            }
        }

        internal static MethodInfo findMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> methods;
            if (!sMethods.TryGetValue(type, out methods)) sMethods[type] = methods = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (methods.TryGetValue(name, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
                }
            }
            return methods[name] = found;
        }

        private static void call(MonoBehaviour mb, string message)
        {
            MethodInfo m = findMethod(mb.GetType(), message);
            if (m == null || m.GetParameters().Length != 0) return;
            try
            {
                object result = m.Invoke(m.IsStatic ? null : mb, null);
                if (result is IEnumerator routine) startCoroutine(mb, routine, message);
            }
            catch (TargetInvocationException e)
            {
                logException(e.InnerException);
            }
        }

        private static void logException(Exception e)
        {
            exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void add(MonoBehaviour mb)
        {
            sBehaviours.Add(mb);
            refresh(mb);
        }

        // Brings a behaviour's messages in line with its state: Awake once its object is active, OnEnable/OnDisable as it goes live or not.
        internal static void refresh(MonoBehaviour mb)
        {
            GameObject go = mb.gameObject;
            if (go.mAsset || !sBehaviours.Contains(mb)) return;
            bool active = !mb.mDestroyed && go.activeInHierarchy;
            if (active && !mb.mAwoken)
            {
                mb.mAwoken = true;
                call(mb, "Awake");
                if (mb.mDestroyed) return;
            }
            bool live = active && mb.enabled;
            if (!active) stopCoroutines(mb, c => true);
            if (live == mb.mLive) return;
            mb.mLive = live;
            call(mb, live ? "OnEnable" : "OnDisable");
        }

        internal static void refreshTree(GameObject go)
        {
            foreach (Component c in go.mComponents.ToArray()) if (c is MonoBehaviour mb) refresh(mb);
            foreach (Transform child in go.transform.mChildren.ToArray()) refreshTree(child.gameObject);
        }

        // Puts a tree built as an asset (Instantiate) into the scene and wakes its behaviours.
        internal static void enterScene(GameObject go)
        {
            go.mAsset = false;
            sObjects.Add(go);
            foreach (Component c in go.mComponents.ToArray()) if (c is MonoBehaviour mb) add(mb);
            foreach (Transform child in go.transform.mChildren.ToArray()) enterScene(child.gameObject);
        }

        internal static void destroy(Object obj, float delay)
        {
            if (obj == null) return;
            // Outside a frame, a Destroy with no delay takes effect at once in this stub. Unity
            // always defers Destroy until after the current Update loop.
            if (!inFrame && delay <= 0f) destroyNow(obj);
            else sPendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void destroyPending()
        {
            foreach (KeyValuePair<Object, float> pair in sPendingDestroy.ToArray())
            {
                if (pair.Value > Time.time) continue;
                sPendingDestroy.Remove(pair);
                destroyNow(pair.Key);
            }
        }

        internal static void destroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.mChildren.ToArray()) destroyNow(child.gameObject);
                foreach (Component c in go.mComponents.ToArray()) destroyComponent(c);
                go.mDestroyed = true;
                Transform parent = go.transform.mParent;
                if (parent != null) parent.mChildren.Remove(go.transform);
                sObjects.Remove(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                destroyComponent(c);
                c.gameObject.mComponents.Remove(c);
            }
            else
            {
                obj.mDestroyed = true;
            }
        }

        private static void destroyComponent(Component c)
        {
            c.mDestroyed = true;
            if (!(c is MonoBehaviour mb)) return;
            refresh(mb);
            if (mb.mAwoken) call(mb, "OnDestroy");
            stopCoroutines(mb, r => true);
            sBehaviours.Remove(mb);
        }

        internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { mOwner = owner, mRoutine = routine, mMethodName = methodName };
            c.mStack.Push(routine);
            sCoroutines.Add(c);
            advance(c);
            return c;
        }

        internal static void stopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in sCoroutines.ToArray())
            {
                if (c.mOwner == (object)owner && match(c)) finish(c);
            }
        }

        private static void finish(Coroutine c)
        {
            c.mDone = true;
            sCoroutines.Remove(c);
        }

        // Resumes the coroutines whose wait ends in this phase: null for after Update, else the yield type of that phase.
        private static void stepCoroutines(Type phase)
        {
            foreach (Coroutine c in sCoroutines.ToArray())
            {
                if (c.mDone) continue;
                object w = c.mWait;
                bool ready;
                if (w is WaitForEndOfFrame || w is WaitForFixedUpdate) ready = w.GetType() == phase;
                else if (phase != null) ready = false;
                else if (w is WaitForSeconds) ready = Time.time >= c.mResumeTime;
                else if (w is YieldInstruction y) ready = !y.keepWaiting;
                else ready = Time.frameCount > c.mWaitFrame;
                if (ready) advance(c);
            }
        }

        private static void advance(Coroutine c)
        {
            while (!c.mDone)
            {
                IEnumerator top = c.mStack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    logException(e);
                    finish(c);
                    return;
                }
                if (!more)
                {
                    c.mStack.Pop();
                    if (c.mStack.Count == 0) finish(c);
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator nested)
                {
                    c.mStack.Push(nested);
                    continue;
                }
                c.mWait = cur;
                c.mWaitFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) c.mResumeTime = Time.time + ws.mSeconds;
                return;
            }
        }
    }
}

// Stand-in for the Unity engine: the frame loop that the start drives. One Step is one frame:
// Start for new behaviours, Update, coroutines, Invoke timers, LateUpdate, OnGUI, end-of-frame
// coroutines, end-of-frame destroys, then a pending level load. Script calls are found by name
// (any access level); an exception in one is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Rate;
            public bool Cancelled;
        }

        private sealed class DestroyEntry
        {
            public Object Target;
            public float Due;
        }

        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static bool s_InEndOfFrame;
        internal static bool s_LevelPending;
        private static string s_PendingLevel;
        private static AsyncOperation s_PendingOp;

        // Set by Application.Quit; Run stops when it is set.
        public static bool QuitRequested { get; set; }

        // Runs one frame of deltaTime seconds (scaled by Time.timeScale for game time).
        public static void Step(float deltaTime)
        {
            Time.s_FrameCount++;
            Time.s_DeltaTime = deltaTime * Time.timeScale;
            Time.s_Time += Time.s_DeltaTime;
            Time.s_RealTime += deltaTime;
            int frame = Time.s_FrameCount;

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!Runnable(mb) || mb.m_Started) continue;
                mb.m_Started = true;
                CallMessage(mb, "Start");
            }
            // No FixedUpdate or physics step runs in this loop, while Unity calls FixedUpdate at a
            // fixed time step before Update.
            RunMessage("Update");

            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_StepFrame < frame && !(co.m_Wait is WaitForEndOfFrame) && Ready(co))
                    Resume(co);

            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Cancelled) continue;
                if (Object.IsNull(e.Owner)) { e.Cancelled = true; continue; }
                if (Time.s_Time < e.Due) continue;
                e.Due += e.Rate;
                if (!CallWithValue(e.Owner, e.Method, null, false))
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
            }
            s_Invokes.RemoveAll(e => e.Cancelled);

            RunMessage("LateUpdate");
            // OnGUI runs once per frame here, while Unity calls it once for each GUI event, such
            // as layout and repaint, so often several times per frame.
            RunMessage("OnGUI");

            s_InEndOfFrame = true;
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait is WaitForEndOfFrame && co.m_EndOfFrame <= frame && Ready(co))
                    Resume(co);
            s_InEndOfFrame = false;
            s_Coroutines.RemoveAll(c => c.m_Done);

            for (int round = 0; round < 10; round++)
            {
                List<DestroyEntry> due = s_Destroys.FindAll(d => d.Due <= Time.s_Time);
                if (due.Count == 0) break;
                s_Destroys.RemoveAll(d => d.Due <= Time.s_Time);
                foreach (DestroyEntry d in due) Object.DestroyImmediate(d.Target);
            }

            if (s_LevelPending) LoadPendingLevel();
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        // Steps frames until Application.Quit is called or maxFrames have run (no limit when maxFrames <= 0).
        // Returns the number of frames run.
        public static int Run(int maxFrames, float deltaTime)
        {
            int n = 0;
            while ((maxFrames <= 0 || n < maxFrames) && !QuitRequested)
            {
                Step(deltaTime);
                n++;
            }
            return n;
        }

        // Forgets every object (without calling scripts) and all engine state: clock, coroutines,
        // timers, pending destroys and loads, loaded placeholders, the levels and prefabs the start
        // said, Application values, the PlayerPrefs read from file. Paths stay.
        public static void Reset()
        {
            GameObject.ClearLive();
            foreach (MonoBehaviour mb in s_Behaviours) mb.m_Destroyed = true;
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            s_LevelPending = false;
            s_PendingLevel = null;
            s_PendingOp = null;
            s_InEndOfFrame = false;
            QuitRequested = false;
            Time.Reset();
            Application.Reset();
            Resources.Reset();
            PlayerPrefs.ResetState();
        }

        // ---- used by the other engine classes ----

        internal static void Register(MonoBehaviour mb)
        {
            s_Behaviours.Add(mb);
        }

        internal static void AwakeBehaviour(MonoBehaviour mb)
        {
            mb.m_Awoken = true;
            CallMessage(mb, "Awake");
        }

        internal static void QueueDestroy(Object target, float due)
        {
            DestroyEntry d = new DestroyEntry();
            d.Target = target;
            d.Due = due;
            s_Destroys.Add(d);
        }

        internal static void RequestLevel(string name, AsyncOperation op)
        {
            if (s_PendingOp != null && s_PendingOp != op) s_PendingOp.m_IsDone = true;
            s_LevelPending = true;
            s_PendingLevel = name;
            s_PendingOp = op;
        }

        private static void LoadPendingLevel()
        {
            string name = s_PendingLevel;
            AsyncOperation op = s_PendingOp;
            s_LevelPending = false;
            s_PendingLevel = null;
            s_PendingOp = null;
            foreach (GameObject go in GameObject.LiveSnapshot())
                if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroyOnLoad)
                    go.DestroyTree();
            Application.s_LoadedLevelName = name;
            // Unity sends OnLevelWasLoaded to scripts once a level has loaded, but no such message
            // is sent here.
            Application.MakeLevel(name);
            // The async operation ends at the end of the frame that requested it, with no progress
            // before that, while Unity loads an async level over later frames.
            if (op != null) op.m_IsDone = true;
        }

        private static bool Runnable(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Awoken && mb.m_Enabled && mb.m_GameObject.activeInHierarchy;
        }

        private static void RunMessage(string message)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && Runnable(mb)) CallMessage(mb, message);
        }

        // Calls a parameterless message if the script has it; a returned IEnumerator runs as a coroutine.
        internal static void CallMessage(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMessage(mb.GetType(), message);
            if (m == null) return;
            object result = null;
            try
            {
                result = m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            // Any message that returns an IEnumerator becomes a coroutine here, Awake and Update
            // included, while Unity runs only some messages, such as Start, as coroutines and does
            // not run Awake or Update that way.
            if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result, null);
        }

        private static MethodInfo FindMessage(Type type, string message)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Messages.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                s_Messages[type] = byName;
            }
            MethodInfo m;
            if (byName.TryGetValue(message, out m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(message, AnyInstance, null, Type.EmptyTypes, null);
            byName[message] = m;
            return m;
        }

        // Calls the named method with no argument or with value; false when the script has no such method.
        internal static bool TryCall(MonoBehaviour mb, string methodName, object value, bool hasValue, out object result)
        {
            result = null;
            MethodInfo zero = null, one = null;
            for (Type t = mb.GetType(); t != null && zero == null && one == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(AnyInstance))
                {
                    if (m.Name != methodName || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && zero == null) zero = m;
                    else if (ps.Length == 1 && one == null && Accepts(ps[0].ParameterType, value)) one = m;
                }
            }
            MethodInfo chosen = hasValue ? (one ?? zero) : (zero ?? one);
            if (chosen == null) return false;
            try
            {
                object[] args = null;
                if (chosen.GetParameters().Length == 1)
                {
                    Type pt = chosen.GetParameters()[0].ParameterType;
                    object v = value;
                    if (v == null && pt.IsValueType) v = Activator.CreateInstance(pt);
                    else if (v != null && !pt.IsInstanceOfType(v)) v = pt.IsEnum ? Enum.ToObject(pt, v) : Convert.ChangeType(v, pt);
                    args = new object[] { v };
                }
                result = chosen.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        private static bool Accepts(Type pt, object value)
        {
            if (value == null || pt.IsInstanceOfType(value)) return true;
            return (pt.IsPrimitive || pt.IsEnum) && value is IConvertible;
        }

        // A message call (SendMessage, Invoke): a returned IEnumerator runs as a coroutine.
        internal static bool CallWithValue(MonoBehaviour mb, string methodName, object value, bool hasValue)
        {
            object result;
            if (!TryCall(mb, methodName, value, hasValue, out result)) return false;
            if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result, methodName);
            return true;
        }

        // ---- coroutines ----

        // Runs the routine at once up to its first yield, then once per frame as its yields allow.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: the routine is null.");
                return null;
            }
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine, methodName);
            s_Coroutines.Add(co);
            Resume(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner) && (methodName == null || co.m_MethodName == methodName))
                    co.m_Done = true;
        }

        // Whether a waiting coroutine may go on; a coroutine whose object is gone or inactive ends.
        private static bool Ready(Coroutine co)
        {
            if (Object.IsNull(co.m_Owner) || Object.IsNull(co.m_Owner.m_GameObject) || !co.m_Owner.m_GameObject.activeInHierarchy)
            {
                co.m_Done = true;
                return false;
            }
            object w = co.m_Wait;
            if (w is WaitForSeconds) return Time.s_Time >= co.m_ResumeTime;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).m_Done;
            if (w is WWW) return ((WWW)w).isDone;
            return true;
        }

        private static void Resume(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0)
                {
                    co.m_Done = true;
                    return;
                }
                IEnumerator top = co.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.m_Done = true;
                    return;
                }
                if (!more)
                {
                    co.m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator && !(y is YieldInstruction) && !(y is WWW))
                {
                    co.m_Stack.Push((IEnumerator)y);
                    continue;
                }
                co.m_Wait = y;
                co.m_StepFrame = Time.s_FrameCount;
                if (y is WaitForSeconds) co.m_ResumeTime = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
                if (y is WaitForEndOfFrame) co.m_EndOfFrame = s_InEndOfFrame ? Time.s_FrameCount + 1 : Time.s_FrameCount;
                return;
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            InvokeEntry e = new InvokeEntry();
            e.Owner = owner;
            e.Method = methodName;
            e.Due = Time.s_Time + time;
            e.Rate = repeatRate;
            s_Invokes.Add(e);
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (ReferenceEquals(e.Owner, owner) && e.Method == methodName)
                    e.Cancelled = true;
        }
    }
}

// Stand-in for the Unity engine: the things a coroutine can yield (see EngineLoop for how they wait).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    // Resumes once this many seconds of game time (Time.time) have passed.
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    // Resumes at the end of the frame, after OnGUI.
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // A running coroutine; yielding it waits until it has finished.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal float m_ResumeTime;
        internal int m_StepFrame;
        internal int m_EndOfFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }
    }

    // A background operation (level load, unloading); yielding it waits until isDone.
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        private int m_Priority;

        internal AsyncOperation(bool done)
        {
            m_IsDone = done;
        }

        public bool isDone { get { return m_IsDone; } }
        public int priority { get { return m_Priority; } set { m_Priority = value; } }
    }
}

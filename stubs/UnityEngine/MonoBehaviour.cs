// Stand-in for the Unity engine (UnityEngine.dll): MonoBehaviour (coroutines, Invoke by method name)
// and the values a coroutine may yield. The frame loop that drives them is in Runtime.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnabledCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineRuntime.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = EngineRuntime.CallForRoutine(this, methodName, value);
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return EngineRuntime.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) { EngineRuntime.StopCoroutines(this, methodName, null); }
        public void StopCoroutine(IEnumerator routine) { EngineRuntime.StopCoroutines(this, null, routine); }
        public void StopAllCoroutines() { EngineRuntime.StopCoroutines(this, null, null); }

        public void Invoke(string methodName, float time) { EngineRuntime.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineRuntime.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineRuntime.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineRuntime.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EngineRuntime.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineRuntime.IsInvoking(this, methodName); }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
        public WaitForEndOfFrame() { }
    }

    // A running coroutine; yielding it waits until it has finished.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal bool m_Done;
        internal object m_Wait;            // what the last yield waits for
        internal int m_WaitFrame;          // frame of the last yield
        internal float m_WaitUntil;        // Time.time for WaitForSeconds
        internal readonly List<Coroutine> m_Waiting = new List<Coroutine>();

        internal Coroutine() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        bool m_AllowSceneActivation = true;

        internal AsyncOperation() { }

        /// <summary>
        /// isDone is internal and progress has no property, whereas Unity's AsyncOperation exposes
        /// both publicly. Outside this assembly only allowSceneActivation can be read.
        /// </summary>
        internal bool isDone { get { return m_IsDone; } }

        public bool allowSceneActivation
        {
            get { return m_AllowSceneActivation; }
            set { m_AllowSceneActivation = value; }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        internal ResourceRequest() { }

        public Object asset { get { return m_Asset; } }
    }
}

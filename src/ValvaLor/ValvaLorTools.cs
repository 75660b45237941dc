/*
 * Gathers static helpers that need a running scene object: the static entry points forward to the
 * singleton Instance, which starts coroutines for delayed calls, end-of-frame calls and
 * asynchronous resource loading, and they do nothing while no Instance exists. Float delays count
 * scaled seconds and int delays count frames, so the literal type chooses the timing. The
 * post-effect helpers add an image-effect component to a camera once, set its shaders on that
 * first add, and reuse it later. The memory, conversion, logging, timestamp and Transform position
 * helpers need no instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using SHJXCORE;

namespace ValvaLor
{
    [ExecuteInEditMode]
    public class ValvaLorTools : Singleton<ValvaLorTools>
    {
        /// <summary>
        /// Global switch read by every post-effect helper; false makes them return null without
        /// touching the camera.
        /// </summary>
        public static bool UsePostEffect = true;
        public static void LoadAsync<T>(string path, Action<T> action) where T : UnityEngine.Object
        {
            if (Instance)
            {
                Instance._LoadAsync(path, action);
            }
        }
        private void _LoadAsync<T>(string path, Action<T> action) where T : UnityEngine.Object
        {
            StartCoroutine(__LoadAsync(path, action));
        }
        /// <summary>
        /// Waits for the load, clones the asset and waits one more scaled second. It then calls
        /// action with the clone cast to T, which is null if the clone is not a T. If nothing is
        /// found at path, req.asset is null and Instantiate throws before action runs.
        /// </summary>
        private IEnumerator __LoadAsync<T>(string path, Action<T> action) where T : UnityEngine.Object
        {
            var req = Resources.LoadAsync(path);
            yield return req;
            var operaObj = UnityEngine.Object.Instantiate(req.asset);
            yield return new WaitForSeconds(1f);
            action(operaObj as T);
        }
        #region Memory

        /// <summary>
        /// Waits delay seconds of scaled time before unloading and collecting; the int overload
        /// waits frames instead, so MemoryFree(2) and MemoryFree(2f) differ.
        /// </summary>
        public static void MemoryFree(float delay)
        {
            DelayInvoke(delegate {
                Resources.UnloadUnusedAssets();
                GC.Collect();
            },
            delay);
        }

        public static void MemoryFree(int delay)
        {
            DelayInvoke(delegate {
                Resources.UnloadUnusedAssets();
                GC.Collect();
            },
            delay);
        }

        public static void MemoryFree()
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        #endregion Memory

        #region Effect
        private static bool CanApplyPostEffect(Camera camera)
        {
            // The camera test uses Unity's null comparison, so a destroyed camera also counts as
            // missing.
            return UsePostEffect && camera != null && SystemInfo.supportsImageEffects;
        }
        public static Vignetting Vignette(Camera camera, bool enable, float intensity = 6.0f)
        {
            if(CanApplyPostEffect(camera) == false)
            {
                return null;
            }
            // Shaders are looked up only when the component is first added, so a component that
            // already exists keeps the shaders it has.
            var e = camera.gameObject.GetComponent<Vignetting>();
            if(e == null)
            {
                e = camera.gameObject.AddComponent<Vignetting>();
                e.vignetteShader = Shader.Find("Hidden/Vignetting");
                e.separableBlurShader = Shader.Find("Hidden/SeparableBlur");
                e.chromAberrationShader = Shader.Find("Hidden/ChromaticAberration");
            }

            e.enabled = enable;
            e.intensity = intensity;
            return e;
        }

        public static GrayscaleEffect Grayscale(Camera camera, bool enable)
        {
            if (CanApplyPostEffect(camera) == false)
            {
                return null;
            }
            var e = camera.gameObject.GetComponent<GrayscaleEffect>();
            if(e == null)
            {
                e = camera.gameObject.AddComponent<GrayscaleEffect>();
                e.shader = Shader.Find("Hidden/Grayscale Effect");
            }
            e.enabled = enable;
            return e;
        }

        public static ScreenOverlay Overlay(Camera camera, bool enable, ScreenOverlay.OverlayBlendMode mode, Texture2D tex, float intensity, float factor = 1.0f)
        {
            if (CanApplyPostEffect(camera) == false)
            {
                return null;
            }
            var e = camera.gameObject.GetComponent<ScreenOverlay>();
            if(e == null)
            {
                e = camera.gameObject.AddComponent<ScreenOverlay>();
                e.overlayShader = Shader.Find("Hidden/BlendModesOverlay");
            }
            // Every setting is rewritten before enable is applied, so a call that disables still
            // replaces texture, mode and strengths.
            e.blendMode = mode;
            e.factor = factor;
            e.intensity = intensity;
            e.texture = tex;
            e.enabled = enable;
            return e;
        }
        #endregion Effect

        #region Delay
        public static void DelayInvoke(Action action, float delay)
        {
            if (Instance)
            {
                Instance._DelayInvoke(action, delay);
            }
        }

        private void _DelayInvoke(Action action, float delay)
        {
            StartCoroutine(_DelayInvokeSeconds(action, delay));
        }

        /// <summary>
        /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the action does not fire.
        /// </summary>
        private IEnumerator _DelayInvokeSeconds(Action action, float delaySeconds)
        {
            yield return new WaitForSeconds(delaySeconds);
            action();
        }
        public static void DelayInvoke(Action action, int delay)
        {
            if (Instance)
            {
                Instance._DelayInvoke(action, delay);
            }
        }

        private void _DelayInvoke(Action action, int delay)
        {
            StartCoroutine(_DelayInvokeFrame(action, delay));
        }
        /// <summary>
        /// Yields once per frame, delay times. With delay 0 or less the loop is skipped and action
        /// runs inside the StartCoroutine call, in the caller's frame. Example: delay 3 runs the
        /// action three frames later.
        /// </summary>
        private IEnumerator _DelayInvokeFrame(Action action, int delay)
        {
            for (int i = 0; i < delay; ++i)
            {
                yield return null;
            }
            action();
        }
        #endregion Delay

        #region WaitFor
        public static void WaitForEndOfFrame(Action action)
        {
            if (Instance)
            {
                Instance._WaitForEndOfFrame(action);
            }
        }

        private void _WaitForEndOfFrame(Action action)
        {
            StartCoroutine(__WaitForEndOfFrame(action));
        }

        private IEnumerator __WaitForEndOfFrame(Action action)
        {
            yield return new WaitForEndOfFrame();
            action();
        }
        #endregion WaitFor

        #region Convert
        public static T Convert<T>(object obj)
        {
            // Uses IConvertible conversion: Convert<int>("12") gives 12, a non-numeric string
            // throws FormatException, and a type with no conversion throws InvalidCastException.
            return (T)System.Convert.ChangeType(obj, typeof(T));
        }
        #endregion Convert

        #region Log
        /// <summary>
        /// string.Format throws FormatException when format refers to more arguments than are
        /// passed.
        /// </summary>
        public static void LogError(string format, params object[] args)
        {
            Debug.LogError(string.Format(format, args));
        }

        public static void LogDebug(string format, params object[] args)
        {
            Debug.Log(string.Format(format, args));
        }

        public static void LogWarning(string format, params object[] args)
        {
            Debug.LogWarning(string.Format(format, args));
        }
        #endregion Log

        #region Tools
        public static string GetRandomString()
        {
            // Builds a 21-digit local timestamp with seven fractional-second digits; two calls
            // within the same clock tick return the same string.
            return DateTime.Now.ToString("yyyyMMddHHmmssfffffff");
        }
        #endregion Tools
    }

    /// <summary>
    /// These helpers work on world position. The Vector3 overloads return a changed copy because
    /// Vector3 is a struct, and the Transform overloads write that copy back. Example:
    /// SetPositionY(0) on a transform at (1,5,2) moves it to (1,0,2).
    /// </summary>
    public static class UnityTransformExtensions
    {
        public static void SetPositionX(this Transform t, float newX) { t.position = t.position.SetPositionX(newX); }
        public static Vector3 SetPositionX(this Vector3 v3, float newX) { return new Vector3(newX, v3.y, v3.z); }

        public static void SetPositionY(this Transform t, float newY) { t.position = t.position.SetPositionY(newY); }
        public static Vector3 SetPositionY(this Vector3 v3, float newY) { return new Vector3(v3.x, newY, v3.z); }

        public static void SetPositionZ(this Transform t, float newZ) { t.position = t.position.SetPositionZ(newZ); }
        public static Vector3 SetPositionZ(this Vector3 v3, float newZ) { return new Vector3(v3.x, v3.y, newZ); }

        public static float GetPositionX(this Transform t) { return t.position.x; }
        public static float GetPositionY(this Transform t) { return t.position.y; }
        public static float GetPositionZ(this Transform t) { return t.position.z; }
    }
}

// Stand-in for the iTween tweening plug-in (global namespace), written from the game's calls: MoveTo,
// MoveFrom and ValueTo run frame by frame on a component added to the target, reach the end value, and
// send "onupdate" and "oncomplete" by name through SendMessage. Hash keys are matched case-insensitively.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInQuad,
        easeOutExpo,
    }

    public enum LoopType
    {
        pingPong,
    }

    bool isValue;
    bool isLocal;
    Vector3 fromPosition, toPosition;
    float fromValue, toValue;
    float duration, elapsed;
    bool reverse, stopped;
    EaseType easeType = EaseType.easeOutExpo;
    bool pingPong;
    string tweenName;
    string onUpdate, onComplete;
    GameObject onUpdateTarget, onCompleteTarget;
    object onCompleteParams;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // Pairs are read two at a time, and an odd last argument is silently dropped. iTween
        // itself logs an error for an odd count and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("position", position, "time", time));
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Move(target, args, false);
    }

    // Puts the target at the given position and moves it back to where it was.
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        Move(target, args, true);
    }

    // Runs a float from "from" to "to", sending each value to "onupdate".
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, ref args);
        tween.isValue = true;
        tween.fromValue = ToFloat(args["from"]);
        tween.toValue = ToFloat(args["to"]);
        tween.duration = Duration(args, Mathf.Abs(tween.toValue - tween.fromValue));
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.Halt();
    }

    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            if (tween.tweenName == name)
                tween.Halt();
        }
    }

    static void Move(GameObject target, Hashtable args, bool from)
    {
        iTween tween = Launch(target, ref args);
        tween.isLocal = args.Contains("islocal") && (bool)args["islocal"];
        Vector3 current = tween.Position;
        Vector3 other = args.Contains("position") ? (Vector3)args["position"] : current;
        if (args.Contains("x")) other.x = ToFloat(args["x"]);
        if (args.Contains("y")) other.y = ToFloat(args["y"]);
        if (args.Contains("z")) other.z = ToFloat(args["z"]);
        tween.fromPosition = from ? other : current;
        tween.toPosition = from ? current : other;
        tween.duration = Duration(args, Vector3.Distance(current, other));
        if (from)
            tween.Position = other;
    }

    static iTween Launch(GameObject target, ref Hashtable args)
    {
        // Keys that this stub never reads, such as "delay", "onstart" or "ignoretimescale", have
        // no effect. A tween therefore starts moving on its first Update, where iTween would first
        // wait out a "delay".
        args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        iTween tween = target.AddComponent<iTween>();
        tween.tweenName = args["name"] as string;
        if (args.Contains("easetype")) tween.easeType = (EaseType)args["easetype"];
        tween.pingPong = args.Contains("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
        tween.onUpdate = args["onupdate"] as string;
        tween.onUpdateTarget = args["onupdatetarget"] as GameObject ?? target;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
        tween.onCompleteParams = args["oncompleteparams"];
        return tween;
    }

    // "speed" is in units per second; without speed or time a tween lasts one second.
    static float Duration(Hashtable args, float distance)
    {
        if (args.Contains("speed"))
            return distance / ToFloat(args["speed"]);
        if (args.Contains("time"))
            return ToFloat(args["time"]);
        return 1f;
    }

    static float ToFloat(object value)
    {
        return Convert.ToSingle(value);
    }

    Vector3 Position
    {
        get { return isLocal ? transform.localPosition : transform.position; }
        set
        {
            if (isLocal)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    float Ease(float t)
    {
        switch (easeType)
        {
            case EaseType.easeInQuad:
                return t * t;
            case EaseType.easeOutExpo:
                return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            default:
                return t;
        }
    }

    void Halt()
    {
        stopped = true;
        Destroy(this);
    }

    void Update()
    {
        if (stopped)
            return;
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
        float e = Ease(reverse ? 1f - t : t);
        if (isValue)
        {
            float value = fromValue + (toValue - fromValue) * e;
            if (onUpdate != null)
                onUpdateTarget.SendMessage(onUpdate, value, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            Position = Vector3.LerpUnclamped(fromPosition, toPosition, e);
            if (onUpdate != null)
                onUpdateTarget.SendMessage(onUpdate, SendMessageOptions.DontRequireReceiver);
        }
        if (t < 1f)
            return;

        elapsed = 0f;
        if (pingPong)
        {
            reverse = !reverse;
            return;
        }

        Halt();
        if (onComplete == null)
            return;
        if (onCompleteParams != null)
            onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
        else
            onCompleteTarget.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
    }
}

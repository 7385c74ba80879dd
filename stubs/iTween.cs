// Small working replacement for the iTween tweening library: Hash, MoveTo, RotateTo and ScaleTo with
// the keys the scripts pass. Each tween is a component on its object that animates over frames of the
// stand-in engine's clock, ends exactly on the target, and replaces a running tween of the same kind.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutQuad, easeOutElastic }
    public enum LoopType { none, pingPong }

    string kind;
    Hashtable args;
    Vector3 from, to;
    float duration, elapsed;
    bool local, begun;
    EaseType ease;
    LoopType loop;

    /// <summary>Key, value pairs; keys are matched without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

    // A tween of a kind already running on the object restarts it from where it is with the new values.
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        var tween = target.GetComponents<iTween>().FirstOrDefault(t => t.kind == kind) ?? target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.begun = false;
    }

    static float Number(object value) { return Convert.ToSingle(value); }

    // The start values are read when the tween starts running, as the library does.
    void Begin()
    {
        begun = true;
        elapsed = 0f;
        local = args["islocal"] is bool b && b;
        from = Current();
        to = args["position"] is Vector3 p ? p : from;
        if (args.ContainsKey("x")) to.x = Number(args["x"]);
        if (args.ContainsKey("y")) to.y = Number(args["y"]);
        if (args.ContainsKey("z")) to.z = Number(args["z"]);
        if (kind == "rotate") to = from + new Vector3(Mathf.DeltaAngle(from.x, to.x), Mathf.DeltaAngle(from.y, to.y), Mathf.DeltaAngle(from.z, to.z));
        duration = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number(args["speed"]) : args.ContainsKey("time") ? Number(args["time"]) : 1f;
        ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        loop = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    Vector3 Current()
    {
        if (kind == "scale") return transform.localScale;
        if (kind == "rotate") return local ? transform.localEulerAngles : transform.eulerAngles;
        return local ? transform.localPosition : transform.position;
    }

    void Apply(Vector3 value)
    {
        if (kind == "scale") transform.localScale = value;
        else if (kind == "rotate" && local) transform.localEulerAngles = value;
        else if (kind == "rotate") transform.eulerAngles = value;
        else if (local) transform.localPosition = value;
        else transform.position = value;
    }

    void Update()
    {
        if (!begun) Begin();
        elapsed += Time.deltaTime;
        // The tolerance takes up the float sum of frame times, so a 2 s tween ends on the 100th frame of 0.02 s.
        float t = elapsed >= duration - 1e-4f ? 1f : elapsed / duration;
        Apply(t < 1f ? Vector3.LerpUnclamped(from, to, Ease(t)) : to);
        if (t < 1f) return;
        if (loop == LoopType.pingPong)
        {
            var turn = from;
            from = to;
            to = turn;
            elapsed -= duration;
            return;
        }
        Destroy(this);
        var message = args["oncomplete"] as string;
        if (!string.IsNullOrEmpty(message)) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
    }

    float Ease(float t)
    {
        if (ease == EaseType.easeOutQuad) return -t * (t - 2f);
        if (ease == EaseType.easeOutElastic) return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * (2 * Math.PI) / 0.3) + 1);
        return t;
    }
}

// Stand-in for iTween, the outside animation library: only the members the scripts call. With no
// frames to run over, a tween applies its end value at once.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutBack, easeOutExpo, easeOutElastic }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>
    /// Sets the scale named by "x", "y" and "z"; an axis not named keeps its value.
    /// </summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 scale = target.transform.localScale;
        scale.x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : scale.x;
        scale.y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : scale.y;
        scale.z = args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : scale.z;
        target.transform.localScale = scale;
    }

    /// <summary>
    /// Sends the "onupdate" message to the target with the "to" value.
    /// </summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        target.SendMessage((string)args["onupdate"], args["to"]);
    }
}

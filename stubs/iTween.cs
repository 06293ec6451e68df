// Stand-in for iTween: RotateTo and RotateBy on z over "time", run on the DOTween stand-in.
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class iTween
{
    public enum LoopType { pingPong }
    public enum EaseType { linear }

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void RotateTo(GameObject target, Hashtable args) => Rotate(target, args, 0);
    /// <summary>
    /// Adds z in degrees, whereas iTween's RotateBy multiplies the given amount by 360.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args) => Rotate(target, args, target.transform.localRotation.eulerAngles.z);

    static void Rotate(GameObject target, Hashtable args, float from)
    {
        var tween = target.transform.DORotate(new Vector3(0, 0, from + Convert.ToSingle(args["z"])), Convert.ToSingle(args["time"]));
        if (args["looptype"] is LoopType.pingPong) tween.SetLoops(-1, DG.Tweening.LoopType.Yoyo);
    }
}

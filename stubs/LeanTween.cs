// Stand-in for LeanTween, the tweening library: a small working replacement that moves or scales an
// object from where it is to the target over the given seconds, frame by frame, from a hidden updater
// object (a Transform target is followed to where it is).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LeanTween : MonoBehaviour
{
    class Tween
    {
        public GameObject obj;
        public Func<Vector3> to;
        public Vector3 from;
        public float time, passed;
        public bool scaling;
    }

    static List<Tween> tweens = new List<Tween>();
    static LeanTween updater;

    public static void move(GameObject obj, Vector3 to, float time) => add(obj, () => to, time, false);
    public static void move(GameObject obj, Transform to, float time) => add(obj, () => to.position, time, false);
    public static void scale(GameObject obj, Vector3 to, float time) => add(obj, () => to, time, true);

    static void add(GameObject obj, Func<Vector3> to, float time, bool scaling)
    {
        if (!updater)
        {
            var go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            updater = go.AddComponent<LeanTween>();
        }
        var from = scaling ? obj.transform.localScale : obj.transform.position;
        tweens.Add(new Tween { obj = obj, to = to, from = from, time = time, scaling = scaling });
    }

    void Update()
    {
        foreach (var t in tweens.ToList())
        {
            t.passed += Time.deltaTime;
            if (t.obj)
            {
                var v = Vector3.Lerp(t.from, t.to(), t.passed / t.time);
                if (t.scaling) t.obj.transform.localScale = v;
                else t.obj.transform.position = v;
            }
            if (!t.obj || t.passed >= t.time) tweens.Remove(t);
        }
    }
}

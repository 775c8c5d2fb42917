// Stand-in for DOTween (DG.Tweening): DOTween.To, the settings/control extensions (SetEase, OnUpdate, OnComplete,
// Kill) and the Transform shortcut DORotateQuaternion.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        // Tweens the value read by getter to endValue over duration seconds, writing it through setter.
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float>(getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null) t.m_Ease = ease;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null) t.m_OnUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null) t.m_OnComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        // Stops the tween; with complete, it first jumps to its end value and calls OnUpdate and OnComplete.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.m_Killed) return;
            if (complete)
            {
                t.Goto(1f);
                t.Finish();
            }
            t.m_Killed = true;
        }
    }

    public static class ShortcutExtensions
    {
        // Turns the transform's rotation to endValue over duration seconds (spherical interpolation).
        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return new TweenerCore<Quaternion>(() => target.rotation, x => target.rotation = x, endValue, duration, Slerp) { m_Target = target };
        }

        static Quaternion Slerp(Quaternion a, Quaternion b, float f)
        {
            float dot = Quaternion.Dot(a, b);
            if (dot < 0f)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            float wa = 1f - f, wb = f;
            if (dot < 0.9995f)
            {
                double th = Math.Acos(dot), s = Math.Sin(th);
                wa = (float)(Math.Sin((1f - f) * th) / s);
                wb = (float)(Math.Sin(f * th) / s);
            }
            return Quaternion.Normalize(new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb));
        }
    }
}

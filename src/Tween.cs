/*
 * Maps a progress value, nominally from 0 to 1, onto eased progress through a family of stateless
 * static curves. tweenTo is the single dispatcher: it clamps its input, then switches on TweenType
 * to one In, Out or InOut function, and falls back to linear. Most InOut curves run the matching
 * In and Out curves on each half of the range, halve them and lift the second half by 0.5. The
 * three bounce curves all reshape one piecewise function, bounceTime. The rate-based power curves,
 * the quadratic set and the two-stage bezierat curve sit outside the TweenType dispatch and are
 * called directly.
 */
using UnityEngine;

/// <summary>
/// Members take the integers 0 (linear) to 30 (bounceEaseInOut) in declaration order. TweenWrap
/// turns a Lua number into this enum by that numbering, so inserting or reordering members changes
/// which curve a given Lua number selects.
/// </summary>
public enum TweenType
{
    linear,
    sineEaseIn,
    sineEaseOut,
    sineEaseInOut,
    
    quadEaseIn,
    quadEaseOut,
    quadEaseInOut,
    
    cubicEaseIn,
    cubicEaseOut,
    cubicEaseInOut,
    
    quartEaseIn,
    quartEaseOut,
    quartEaseInOut,
    
    quintEaseIn,
    quintEaseOut,
    quintEaseInOut,
    
    expoEaseIn,
    expoEaseOut,
    expoEaseInOut,
    
    circEaseIn,
    circEaseOut,
    circEaseInOut,
    
    elasticEaseIn,
    elasticEaseOut,
    elasticEaseInOut,
    
    backEaseIn,
    backEaseOut,
    backEaseInOut,
    
    bounceEaseIn,
    bounceEaseOut,
    bounceEaseInOut,
}   

public class Tween
{

    /// <summary>
    /// These delegate slots carry SLua's DoNotToLua attribute, and TweenWrap registers no Lua
    /// access for them.
    /// </summary>
    [SLua.DoNotToLua]
    public UnityEngine.Events.UnityAction onMoveUpdate;
    [SLua.DoNotToLua]
    public UnityEngine.Events.UnityAction onComplete;
    [SLua.DoNotToLua]
    public UnityEngine.Events.UnityAction<float> onRotationUpdate;

    /// <summary>
    /// Clamping before the switch means every curve on this path only sees t strictly between 0 and
    /// 1. It also makes both ends land exactly on 0 and 1, even for curves such as expo whose
    /// formulas do not hit them exactly in float.
    /// </summary>
    public static float tweenTo(float time, TweenType easingType)
    {
        if (time <= 0) return 0;
        else if (time >= 1) return 1;

        switch (easingType)
        {
            case TweenType.linear:
                return Tween.linear(time);
            case TweenType.sineEaseIn:
                return Tween.sineEaseIn(time);
            case TweenType.sineEaseOut:
                return Tween.sineEaseOut(time);
            case TweenType.sineEaseInOut:
                return Tween.sineEaseInOut(time);

            case TweenType.quadEaseIn:
                return Tween.quadEaseIn(time);
            case TweenType.quadEaseOut:
                return Tween.quadEaseOut(time);
            case TweenType.quadEaseInOut:
                return Tween.quadEaseInOut(time);

            case TweenType.cubicEaseIn:
                return Tween.cubicEaseIn(time);
            case TweenType.cubicEaseOut:
                return Tween.cubicEaseOut(time);
            case TweenType.cubicEaseInOut:
                return Tween.cubicEaseInOut(time);

            case TweenType.quartEaseIn:
                return Tween.quartEaseIn(time);
            case TweenType.quartEaseOut:
                return Tween.quartEaseOut(time);
            case TweenType.quartEaseInOut:
                return Tween.quartEaseInOut(time);

            case TweenType.quintEaseIn:
                return Tween.quintEaseIn(time);
            case TweenType.quintEaseOut:
                return Tween.quintEaseOut(time);
            case TweenType.quintEaseInOut:
                return Tween.quintEaseInOut(time);

            case TweenType.expoEaseIn:
                return Tween.expoEaseIn(time);
            case TweenType.expoEaseOut:
                return Tween.expoEaseOut(time);
            case TweenType.expoEaseInOut:
                return Tween.expoEaseInOut(time);

            case TweenType.circEaseIn:
                return Tween.circEaseIn(time);
            case TweenType.circEaseOut:
                return Tween.circEaseOut(time);
            case TweenType.circEaseInOut:
                return Tween.circEaseInOut(time);

            case TweenType.elasticEaseIn:
                return Tween.elasticEaseIn(time, .3f);
            case TweenType.elasticEaseOut:
                return Tween.elasticEaseOut(time, .3f);
            case TweenType.elasticEaseInOut:
                return Tween.elasticEaseInOut(time, .3f);


            case TweenType.backEaseIn:
                return Tween.backEaseIn(time);
            case TweenType.backEaseOut:
                return Tween.backEaseOut(time);
            case TweenType.backEaseInOut:
                return Tween.backEaseInOut(time);

            case TweenType.bounceEaseIn:
                return Tween.bounceEaseIn(time);
            case TweenType.bounceEaseOut:
                return Tween.bounceEaseOut(time);
            case TweenType.bounceEaseInOut:
                return Tween.bounceEaseInOut(time);

            // Reached by a TweenType value outside the declared members, such as one cast from an
            // out-of-range integer like 31 or -1 in TweenWrap; such values get the identity curve.
            default:
                return Tween.linear(time);
        }
    }

    public static float linear(float t)
    {
        return t;
    }

    /// <summary>
    /// This is a quarter cosine wave shifted up, so motion starts slowly: t = 0.5 gives 1 -
    /// cos(π/4) ≈ 0.293.
    /// </summary>
    public static float sineEaseIn(float t)
    {
        return -1 * Mathf.Cos(t * (Mathf.PI / 2)) + 1;
    }

    public static float sineEaseOut(float t)
    {
        return Mathf.Sin(t * (Mathf.PI / 2));
    }

    /// <summary>
    /// Half a cosine wave scaled into 0..1: t = 0.25 gives about 0.146, and t = 0.5 gives exactly
    /// 0.5.
    /// </summary>
    public static float sineEaseInOut(float t)
    {
        return -1 * Mathf.Cos(t * Mathf.PI) / 2 + 0.5f;
    }

    public static float quadEaseIn(float t)
    {
        return t * t;
    }

    public static float quadEaseOut(float t)
    {
        // Equals 2t - t², which rises fast and flattens at t = 1; t = 0.5 gives 0.75.
        return -1 * t * (t - 2);
    }

    /// <summary>
    /// Quad, cubic, quart, quint, circ, elastic and back all use this InOut pattern. The first half
    /// runs the In curve on 2t and halves it; the second half runs the Out curve on 2(t - 0.5),
    /// halves it and adds 0.5, so both halves meet at 0.5. Example: t = 0.25 gives
    /// quadEaseIn(0.5)/2 = 0.125, and t = 0.75 gives quadEaseOut(0.5)/2 + 0.5 = 0.875.
    /// </summary>
    public static float quadEaseInOut(float t)
    {
        return (t < 0.5f) ? quadEaseIn(t * 2) / 2 : quadEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    public static float cubicEaseIn(float t)
    {
        return t * t * t;
    }

    public static float cubicEaseOut(float t)
    {
        // Shifting the cube by -1 and adding 1 mirrors cubicEaseIn about the centre; t = 0.5 gives
        // -0.125 + 1 = 0.875.
        return ((t - 1) * (t - 1) * (t - 1)) + 1;
    }

    public static float cubicEaseInOut(float t)
    {
        return (t < 0.5f) ? cubicEaseIn(t * 2) / 2 : cubicEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    public static float quartEaseIn(float t)
    {
        return t * t * t * t;
    }

    public static float quartEaseOut(float t)
    {
        // Shifting t by -1 turns the quartic into a curve that rises fast and flattens at t = 1; t
        // = 0.5 gives -(0.0625 - 1) = 0.9375.
        t = t - 1;
        return -1 * (t * t * t * t - 1);
    }

    public static float quartEaseInOut(float t)
    {
        return (t < 0.5f) ? quartEaseIn(t * 2) / 2 : quartEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    public static float quintEaseIn(float t)
    {
        return t * t * t * t * t;
    }

    public static float quintEaseOut(float t)
    {
        // The fifth power keeps the sign of the negative shifted t, so the result is added to 1
        // rather than negated as in quartEaseOut; t = 0.5 gives -0.03125 + 1 = 0.96875.
        t = t - 1;
        return (t * t * t * t * t + 1);
    }

    public static float quintEaseInOut(float t)
    {
        return (t < 0.5f) ? quintEaseIn(t * 2) / 2 : quintEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    public static float expoEaseIn(float t)
    {
        // The formula gives 2^-10 ≈ 0.00098 at t = 0, not 0, so t = 0 is returned directly to
        // start exactly at zero; t = 0.5 gives 2^-5 = 0.03125.
        return (t == 0) ? t : Mathf.Pow(2, 10 * (t - 1));
    }

    public static float expoEaseOut(float t)
    {
        // The formula gives 1 - 2^-10 at t = 1, so t = 1 is returned directly to end exactly at
        // one.
        return (t == 1) ? t : -1 * Mathf.Pow(2, -10 * t) + 1;
    }

    public static float expoEaseInOut(float t)
    {
        // Both endpoints are returned as they are, for the same reason as in expoEaseIn and
        // expoEaseOut. The halves apply the 2t - 1 and 2(t - 0.5) rescaling inline, so t = 0.25
        // gives 2^-5 / 2 = 0.015625 and t = 0.75 gives 1 - 2^-5 / 2 = 0.984375.
        if (t == 0 || t == 1)
            return t;
        else if (t < .5f)
            return Mathf.Pow(2, 10 * (t * 2 - 1)) / 2;
        else
            return -1f * Mathf.Pow(2, -10 * (t - 0.5f) * 2) / 2 + 1;
    }

    public static float circEaseIn(float t)
    {
        // Computes 1 - √(1 - t²), a quarter circle; t = 0.5 gives about 0.134. For |t| > 1 the
        // root's argument is negative and Mathf.Sqrt yields NaN, which the clamp in tweenTo keeps
        // out.
        return -1 * (Mathf.Sqrt(1 - t * t) - 1);
    }

    public static float circEaseOut(float t)
    {
        // After the shift, t = 0.5 gives √0.75 ≈ 0.866. Inputs outside 0 to 2 make the root's
        // argument negative and give NaN.
        t = t - 1;
        return Mathf.Sqrt(1 - t * t);
    }

    public static float circEaseInOut(float t)
    {
        return (t < 0.5f) ? circEaseIn(t * 2) / 2 : circEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    public static float elasticEaseIn(float t, float p)
    {
        // A sine with 13 quarter-turns over the range is scaled by the same 2^(10(t - 1)) envelope
        // as expoEaseIn. The oscillation therefore grows in size, is 0 at t = 0 and reaches
        // sin(13π/2) · 1 = 1 at t = 1.
        return Mathf.Sin(13 * (Mathf.PI / 2) * t) * Mathf.Pow(2f, 10f * (t - 1));

    }

    public static float elasticEaseOut(float t, float p)
    {
        // Mirror of elasticEaseIn. At t = 0 the sine term is sin(-13π/2) = -1 times 2^0, plus 1,
        // giving 0. At t = 1 it is sin(-13π) ≈ 0, giving 1. In between it oscillates around 1,
        // decaying by 2^(-10t).
        return Mathf.Sin(-13f * (Mathf.PI / 2) * (t + 1)) * Mathf.Pow(2, -10 * t) + 1;
    }

    public static float elasticEaseInOut(float t, float p)
    {
        return (t < 0.5f) ? elasticEaseIn(t * 2, p) / 2 : elasticEaseOut((t - 0.5f) * 2, p) / 2 + 0.5f;
    }

    public static float backEaseIn(float t)
    {
        // overshoot sets how far the curve dips below 0 before rising. The cubic t²((s + 1)t - s)
        // is negative while t < s/(s + 1) ≈ 0.63, e.g. t = 0.5 gives about -0.088, and it still
        // reaches exactly 1 at t = 1.
        const float overshoot = 1.70158f;
        return t * t * ((overshoot + 1f) * t - overshoot);
    }

    public static float backEaseOut(float t)
    {
        const float overshoot = 1.70158f;
        // With t shifted by -1, the curve passes above 1 before settling; t = 0.5 gives about
        // 1.088, and t = 1 gives exactly 1.
        t = t - 1; return t * t * ((overshoot + 1f) * t + overshoot) + 1;
    }

    public static float backEaseInOut(float t)
    {
        return (t < 0.5f) ? backEaseIn(t * 2) / 2 : backEaseOut((t - 0.5f) * 2) / 2 + 0.5f;
    }

    // return a value between 0 and 1
    public static float bounceTime(float t)
    {
        // Builds four parabolic arcs split at 4/11, 8/11 and 10/11. The first rises from 0 to 1,
        // and each later arc dips to a smaller rebound and returns to 1, with minima 0.75 at 6/11,
        // 0.9375 at 9/11 and 0.984375 at 21/22. Adjacent arcs meet at 1: at t = 4/11, both (11/4 ·
        // 4/11)² and 121/16 · (2/11)² + 0.75 equal 1.
        if (t < 4f / 11f)
        {
            return Mathf.Pow(11f / 4f * t, 2f);
        }
        else if (t < 8f / 11f)
        {
            return 121f / 16f * Mathf.Pow(t - 6f / 11f, 2f) + 0.75f;
        }
        else if (t < 10f / 11f)
        {
            return 121f / 16f * Mathf.Pow(t - 9f / 11f, 2f) + 0.9375f;
        }
        else
        {
            return 121f / 16f * Mathf.Pow(t - 21f / 22f, 2f) + 0.984375f;
        }
    }

    public static float bounceEaseIn(float t)
    {
        // Reflects the bounce on both axes so the rebounds come first; t = 0.5 gives 1 -
        // bounceTime(0.5) = 1 - 0.765625 = 0.234375.
        return 1 - bounceTime(1 - t);
    }

    public static float bounceEaseOut(float t)
    {
        return bounceTime(t);
    }

    public static float bounceEaseInOut(float t)
    {

        // The first half is the reflected bounce on 1 - 2t, halved; the second half is the plain
        // bounce on 2t - 1, halved and lifted by 0.5. t = 0.5 takes the second branch and gives
        // bounceTime(0) · 0.5 + 0.5 = 0.5.
        if (t < 0.5f)
        {
            return (1 - bounceTime(1 - 2 * t)) * 0.5f;
        }
        else
        {
            return bounceTime(t * 2 - 1) * 0.5f + 0.5f;
        }
    }

    /// <summary>
    /// Plain power curve, with the exponent supplied by the caller; rate 3 at t = 0.5 gives 0.125.
    /// </summary>
    public static float easeIn(float t, float rate)
    {
        return Mathf.Pow(t, rate);
    }

    public static float easeOut(float t, float rate)
    {
        // Uses the reciprocal exponent, so rate 2 makes this a square root: t = 0.25 gives 0.5.
        return Mathf.Pow(t, 1 / rate);
    }

    public static float easeInOut(float t, float rate)
    {
        // The second half mirrors the first through (0.5, 0.5) by feeding 1 - t to easeIn; with
        // rate 2, t = 0.75 gives 1 - 0.5²/2 = 0.875. t = 0.5 takes the first branch and gives 0.5
        // for any rate, because 1 raised to any power is 1.
        if (t <= 0.5f)
            return easeIn(t * 2, rate) / 2;
        else
            return 1f - easeIn((1f - t) * 2, rate) / 2;
    }

    /// <summary>
    /// Returns the same values as quadEaseIn, and quadraticOut matches quadEaseOut, through
    /// separate formulas.
    /// </summary>
    public static float quadraticIn(float t)
    {
        return Mathf.Pow(t, 2);
    }

    public static float quadraticOut(float t)
    {
        return -1f * t * (t - 2);
    }

    public static float quadraticInOut(float t)
    {
        // The second branch, -2t² + 4t - 1, equals 1 - 2(1 - t)², so t = 0.75 gives 0.875 and both
        // branches give 0.5 at t = 0.5.
        if (t < 0.5f)
            return 2 * t * t;
        else
            return (-2 * t * t) + (4 * t) - 1;
    }

    /// <summary>
    /// Splits t at 0.5, with 0.5 itself going to the first half. The first half evaluates
    /// bezieratFunctionHalf on startPoint and both height points. The second half shifts t back
    /// into the half's own range, uses the height points with endPoint, and averages that result
    /// with endPoint.
    /// </summary>
    public static float bezieratFunction(float t, float startPoint, float heightPoint, float heightPoint2, float endPoint)
    {
        if (t <= 0.5f)
        {
            return Tween.bezieratFunctionHalf(t, startPoint, heightPoint, heightPoint2);
        }
        else
        {
            return Tween.bezieratFunctionHalf(t - 0.5f, heightPoint, heightPoint2, endPoint) * 0.5f + endPoint * 0.5f;
        }

    }

    /// <summary>
    /// Weights startPoint by 2((t - 0.5)² - 0.25) and each height point by the shared 8(t - 0.25)(t
    /// - 0.5). At t = 0 these weights are 0 and 1; at t = 0.25 they are -0.375 and 0. TweenWrap
    /// registers no Lua entry for it, and it is called from bezieratFunction.
    /// </summary>
    public static float bezieratFunctionHalf(float t, float startPoint, float heightPoint, float heightPoint2)
    {
        //这里t的取值范围应该是0-0.5
        return 2 * (Mathf.Pow((t - 0.5f), 2) - 0.25f) * startPoint + 8 * (t - 0.25f) * (t - 0.5f) * heightPoint + 8 * (t - 0.25f) * (t - 0.5f) * heightPoint2;
    }
}

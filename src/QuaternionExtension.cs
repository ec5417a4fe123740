using UnityEngine;

public static class QuaternionExtension {

    /// <summary>
    /// Lerps each component as p*(1-t) + q*t. With shortWay, p is first negated when the dot
    /// product is negative.
    /// </summary>
    public static Quaternion Lerp(Quaternion p, Quaternion q, float t, bool shortWay) {
        if (shortWay) {
            var dot = Quaternion.Dot(p, q);
            // q and -q are the same rotation. Negating p makes the dot positive, so the blend
            // follows the arc of at most 180 degrees. The recursive call sees a positive dot and
            // does not recurse again.
            if (dot < 0) {
                return Lerp(ScalarMultiply(p, -1f), q, t, true);
            }
        }

        Quaternion result = Quaternion.identity;
        result.x = (p.x * (1 - t)) + (q.x * t);
        result.y = (p.y * (1 - t)) + (q.y * t);
        result.z = (p.z * (1 - t)) + (q.z * t);
        result.w = (p.w * (1 - t)) + (q.w * t);
        return result;
    }

    /// <summary>
    /// Spherical interpolation that weights p by sin((1-t)θ) and q by sin(tθ), then divides by
    /// sin(θ), where θ = acos(dot). Rotations that are nearly equal are blended with Lerp.
    /// </summary>
    public static Quaternion Slerp(Quaternion p, Quaternion q, float t, bool shortWay) {
        float dot = Quaternion.Dot(p, q);
        // Flipping p gives the shorter arc, for the same reason as in Lerp.
        if (shortWay && dot < 0) {
            return Slerp(ScalarMultiply(p, -1f), q, t, true);
        }

        // For nearly equal rotations sin(θ) is about 0 and a dot just above 1 has no acos, so the
        // plain blend is used there.
        if (dot > 0.9995f) {
            return Lerp(p, q, t, false);
        }

        var theta = Mathf.Acos(dot);

        var first = ScalarMultiply(p, Mathf.Sin((1 - t) * theta));
        var second = ScalarMultiply(q, Mathf.Sin(t * theta));
        var third = 1f / Mathf.Sin(theta);
        return ScalarMultiply(Add(first, second), third);
    }

    public static Quaternion ScalarMultiply(Quaternion input, float scalar) {
        return new Quaternion(input.x * scalar, input.y * scalar, input.z * scalar, input.w * scalar);
    }

    public static Quaternion Add(Quaternion p, Quaternion q) {
        return new Quaternion(p.x + q.x, p.y + q.y, p.z + q.z, p.w + q.w);
    }
}

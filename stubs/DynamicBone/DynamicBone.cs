// Replacement for the DynamicBone plug-in: the bone-chain component and its colliders (called members only).
using UnityEngine;

/// <summary>Springy bone chain; the project only registers it for Lua.</summary>
public class DynamicBone : MonoBehaviour
{
}

/// <summary>
/// Sphere or capsule (height along an axis) that keeps bone particles outside (or inside) it.
/// </summary>
public class DynamicBoneCollider : MonoBehaviour
{
    public enum Direction
    {
        X,
        Y,
        Z
    }

    public enum Bound
    {
        Outside,
        Inside
    }

    public Vector3 m_Center = Vector3.zero;
    public float m_Radius = 0.5f;
    public float m_Height = 0f;
    public Direction m_Direction = Direction.X;
    public Bound m_Bound = Bound.Outside;

    /// <summary>Moves a particle of the given radius to the allowed side of the collider.</summary>
    public void Collide(ref Vector3 particlePosition, float particleRadius)
    {
        float scale = Mathf.Abs(transform.lossyScale.x);
        float radius = m_Radius * scale;
        float half = m_Height * 0.5f - m_Radius;
        Vector3 center;
        if (half <= 0f)
        {
            center = transform.TransformPoint(m_Center);
        }
        else
        {
            Vector3 axis = m_Direction == Direction.X ? new Vector3(half, 0f, 0f)
                : (m_Direction == Direction.Y ? new Vector3(0f, half, 0f) : new Vector3(0f, 0f, half));
            Vector3 c0 = transform.TransformPoint(m_Center - axis);
            Vector3 c1 = transform.TransformPoint(m_Center + axis);
            center = ClosestOnSegment(c0, c1, particlePosition);
        }

        Vector3 d = particlePosition - center;
        float len2 = d.sqrMagnitude;
        if (m_Bound == Bound.Outside)
        {
            float r = radius + particleRadius;
            if (len2 > 0f && len2 < r * r)
            {
                particlePosition = center + d * (r / Mathf.Sqrt(len2));
            }
        }
        else
        {
            float r = Mathf.Max(0f, radius - particleRadius);
            if (len2 > r * r)
            {
                particlePosition = center + d * (r / Mathf.Sqrt(len2));
            }
        }
    }

    private static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
    {
        Vector3 ab = b - a;
        float len2 = ab.sqrMagnitude;
        if (len2 <= 0f)
        {
            return a;
        }
        float t = Mathf.Clamp01(Vector3.Dot(p - a, ab) / len2);
        return a + ab * t;
    }
}

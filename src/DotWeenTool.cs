/*
 * Estimates an object's size as the length of its bounds' diagonal. It tries a Renderer first,
 * then the MeshFilter's shared mesh, then a TrailRenderer's fixed value, and otherwise returns
 * zero.
 */
using UnityEngine;
public static class DotWeenTool
{
    public static float GetLength(this Transform transform)
    {
        Renderer rendererComponent = transform.GetComponent<Renderer>();
        if (rendererComponent != null)
            return rendererComponent.bounds.size.magnitude;

        MeshFilter meshFilterComponent = transform.GetComponent<MeshFilter>();
        if (meshFilterComponent != null)
            return meshFilterComponent.sharedMesh.bounds.size.magnitude;

        TrailRenderer trailRenderer = transform.GetComponent<TrailRenderer>();
        if (trailRenderer != null)
            return 0.325f;

        return 0;
    }
}

/*
 * Inverts GL culling while this camera renders and restores the saved setting afterward.
 */
using UnityEngine;

public class AvatarReflectionCamHelper : MonoBehaviour
{
    bool oldCulling;

    void OnPreRender()
    {
        oldCulling = GL.invertCulling;
        GL.invertCulling = true;
    }

    void OnPostRender()
    {
        GL.invertCulling = oldCulling;
    }
}

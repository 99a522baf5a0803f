/*
 * Wraps one Unity GameObject so callers can swap the object they control and read or change its
 * transform, layer, activity, components and bones without checking for null each time. Cast,
 * UnCast and ReplaceInstanceObject change which object is held, and they clear the cached
 * component and bone references so the lazy getters query the new object on their next read.
 * Component lookups go through GetComponent, which briefly activates an inactive object, and then
 * fall back to searching children. When no object is held, the transform accessors and Parent
 * helpers do nothing and return zero or default values.
 */
using UnityEngine;

public class Instance : System.IDisposable, IPooledObjSupporter
{
    /// <summary>
    /// Set by Cast and cleared by UnCast; every accessor and Parent helper checks it for null
    /// before use.
    /// </summary>
    public Transform mTransform;

    protected GameObject      mObject;
    protected SkinnedMeshRenderer mRenderer;
    protected MeshRenderer[]  mMeshRenders;
    protected BoxCollider     mBoxCollider;
    protected Animator        mAnimator;
    /// <summary>
    /// Cached array of every active Transform under the object, root included; the IDs from
    /// GetBoneIDByName are indexes into this array.
    /// </summary>
    protected Transform[]     mBones;
    /// <summary>
    /// Scratch vector reused by SetMatrix.
    /// </summary>
    protected Vector3         mTempPos;

    #region members public

    /// <summary>
    /// The setter assigns mObject without updating mTransform or clearing the caches, so Cast is
    /// the way to switch objects and keep them consistent.
    /// </summary>
    public GameObject InstanceObject
    {
        get { return mObject; }
        set { mObject = value; }
    }

    public SkinnedMeshRenderer Renderer
    {
        get
        {
            if (mRenderer == null)
            {
                // Checks the root first; if it has none, the first SkinnedMeshRenderer under the
                // object is used. A null result is not cached, so the search repeats on each read.
                mRenderer = GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
                if (mRenderer == null && mObject != null) mRenderer = mObject.GetComponentInChildren<SkinnedMeshRenderer>();
            }
            return mRenderer;
        }
    }

    public MeshRenderer[] MeshRenders
    {
        get
        {
            if (mMeshRenders == null)
            {
                // A MeshRenderer on the root gives a one-element array; otherwise every
                // MeshRenderer in the hierarchy, inactive ones included, is collected.
                MeshRenderer renderer = GetComponent(typeof(MeshRenderer)) as MeshRenderer;
                if (renderer != null)
                {
                    mMeshRenders = new MeshRenderer[1];
                    mMeshRenders[0] = renderer;
                }
                else if (mObject != null)
                {
                    mMeshRenders = mObject.GetComponentsInChildren<MeshRenderer>(true);
                }
            }
            return mMeshRenders;
        }
    }

    public MeshFilter MeshFilter
    {
        // Not cached; every read queries the root again.
        get { return GetComponent(typeof(MeshFilter)) as MeshFilter; }
    }

    public Transform[] Bones
    {
        get
        {
            if (mBones == null)
            {
                // Called on mObject directly, so an object must be held; inactive children are
                // left out.
                mBones = mObject.GetComponentsInChildren<Transform>();
            }
            return mBones;
        }
    }

    public Animator ObjAnimation
    {
        get
        {
            if (mAnimator == null)
            {
                // An Animator on the root is set to CullUpdateTransforms, while one found on a
                // child is set to AlwaysAnimate. The mode is set only when the reference is first
                // found.
                mAnimator = (Animator)GetComponent(typeof(Animator));
                if (mAnimator == null)
                {
                    mAnimator = (Animator)mObject.GetComponentInChildren(typeof(Animator));
                    if (mAnimator != null) mAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                }
                else
                {
                    mAnimator.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
                }
            }
            return mAnimator;
        }
    }

    public BoxCollider Boxcollider
    {
        get
        {
            if (mBoxCollider == null)
            {
                mBoxCollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
            }
            return mBoxCollider;
        }
        set { mBoxCollider = value; }
    }

    public bool IsVisible
    {
        // Reads the mRenderer field rather than the Renderer property, so this returns true until
        // Renderer has been read once after a Cast. A disabled renderer also counts as visible.
        get { return mRenderer == null || mRenderer.enabled == false || mRenderer.isVisible; }
    }

    public Vector3 Pos
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.position;
            }
            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.position = value;
            }
        }
    }

    public Vector3 LocalPos
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localPosition;
            }

            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localPosition = value;
            }
        }
    }

    public Vector3 Scale
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localScale;
            }
            // Returns a zero vector, not Vector3.one, when nothing is held.
            return Vector3.zero;
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localScale = value;
            }
        }
    }

    public Quaternion Rotate
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.rotation;
            }
            // new Quaternion() is all zeros, not Quaternion.identity.
            return new Quaternion();
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.rotation = value;
            }
        }
    }

    public Quaternion LocalRotate
    {
        get
        {
            if (mTransform != null)
            {
                return mTransform.localRotation;
            }
            return new Quaternion();
        }
        set
        {
            if (mTransform != null)
            {
                mTransform.localRotation = value;
            }
        }
    }

    public virtual void Cast(GameObject go, bool destroyOldObject = true)
    {
        // With destroyOldObject, the held object is detached through the virtual UnCast and
        // destroyed. With false, the old object stays in the scene and the caller keeps no
        // reference to it.
        if (destroyOldObject && mObject != null)
        {
            GameObject oldObject = UnCast();
            GameObject.DestroyObject(oldObject);
        }

        mObject = go;
        if (mObject != null)
        {
            mTransform = mObject.transform;
            mBones = null;
            mRenderer = null;
            mMeshRenders = null;
            mBoxCollider = null;
            mAnimator = null;
        }
        else
        {
            mTransform = null;
            mBones = null;
            mRenderer = null;
            mMeshRenders = null;
            mAnimator = null;
            mBoxCollider = null;
        }
    }

    /// <summary>
    /// Returns the held object, which may be null, and forgets every reference to it without
    /// changing it in the scene.
    /// </summary>
    public virtual GameObject UnCast()
    {
        GameObject go = mObject;
        mObject = null;
        mTransform = null;
        mRenderer = null;
        mMeshRenders = null;
        mBoxCollider = null;
        mBones = null;
        mAnimator = null;
        return go;
    }
    public Object GetComponent(System.Type type)
    {
        if (mObject != null)
        {
            // Inactive objects are switched on for the query and switched back off afterwards.
            // Activation runs the object's enable callbacks.
            bool isActive = mObject.activeSelf;
            if (!isActive)
            {
                mObject.SetActive(true);
            }
            Object ret = mObject.GetComponent(type);
            if (!isActive)
                mObject.SetActive(false);
            return ret;
        }
        return null;
    }

    /// <summary>
    /// Position comes from the translation column and scale from the diagonal, and rotation is
    /// ignored. For a matrix with translation (1,2,3), scale 2 and no rotation, the result is
    /// position (1,2,3) and scale (2,2,2). With rotation, the diagonal is not the scale. Requires a
    /// held object.
    /// </summary>
    public void SetMatrix(Matrix4x4 matrix)
    {
        mTempPos.Set(matrix.m03, matrix.m13, matrix.m23);
        mTransform.position = mTempPos;

        mTempPos.Set(matrix.m00, matrix.m11, matrix.m22);
        mTransform.localScale = mTempPos;
    }

    public bool Empty()
    {
        if (mObject == null)
        {
            return true;
        }
        return false;
    }

    public Transform GetTransform()
    {
        return mTransform;
    }

    public void Parent(Transform transform)
    {
        if (mTransform == null)
        {
            return;
        }
        // Setting parent keeps the world pose, which the next two lines then replace so the object
        // snaps to the parent's pivot.
        mTransform.parent = transform;
        mTransform.localPosition = Vector3.zero;
        mTransform.localRotation = Quaternion.identity;
    }

    public void Parent(Transform transform, Vector3 offset)
    {
        if (mTransform == null)
        {
            return;
        }
        mTransform.parent = transform;
        mTransform.localPosition = offset;
        mTransform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Because reparenting keeps the world rotation, the object's orientation in the world is
    /// unchanged. Only the local position is forced.
    /// </summary>
    public void ParentReserveRotation(Transform transform, Vector3 offset = default(Vector3))
    {
        if (mTransform == null)
        {
            return;
        }
        mTransform.parent = transform;
        mTransform.localPosition = offset;
    }

    public void ParentFixedScale(Transform transform, Vector3 offset)
    {
        if (mTransform == null)
        {
            return;
        }
        mTransform.parent = transform;
        mTransform.localPosition = offset;
        mTransform.localRotation = Quaternion.identity;
        // Unlike the other Parent helpers, this also resets the local scale.
        mTransform.localScale = Vector3.one;
    }

    public void UnParent()
    {
        if (mTransform == null)
        {
            return;
        }
        mTransform.parent = null;
    }

    public Transform GetBoneByID(int boneID)
    {
        // boneID is an index into Bones, so any ID at or beyond its length gives null.
        if (Bones == null || Bones.Length <= boneID)
        {
            return null;
        }
        return Bones[boneID];
    }

    public int GetBoneIDByName(string boneName)
    {
        // 255 marks "not found". Otherwise this returns the index of the first exact ordinal name
        // match; for bones [root, Hip, Spine], "Spine" gives 2.
        int boneID = 255;

        if (Bones == null)
        {
            return boneID;
        }

        for (int i = 0; i < Bones.Length; ++i)
        {
            Transform bone = Bones[i];
            if (bone != null && bone.name.Equals(boneName, System.StringComparison.Ordinal))
            {
                boneID = i;
                break;
            }
        }

        return boneID;
    }

    public Transform GetBoneByName(string boneName, bool includeInactive = false)
    {
        if (string.IsNullOrEmpty(boneName)) return null;
        // Without includeInactive, the lookup goes through the cached Bones array, which holds
        // active transforms only.
        if (!includeInactive)
        {
            int boneID = GetBoneIDByName(boneName);
            if (boneID != 255)
            {
                return Bones[boneID];
            }
            return null;
        }

        int id = 255;
        // This search includes inactive transforms and runs fresh on every call, without touching
        // the Bones cache.
        Transform[] bones = mObject.GetComponentsInChildren<Transform>(true);
        if (bones == null) return null;
        for (int i = 0; i < bones.Length; i++)
        {
            Transform bone = bones[i];
            if (bone != null && bone.name.Equals(boneName, System.StringComparison.Ordinal))
            {
                id = i;
                break;
            }
        }
        if (id != 255)
        {
            return bones[id];
        }
        return null;
    }

    public virtual void SetLayer(int layer)
    {
        if (InstanceObject == null)
        {
            return;
        }
        SetLayer(InstanceObject, layer);
    }

    /// <summary>
    /// Recursion stops at any object already on the target layer, so its children are not visited.
    /// For example, with a root on layer 0, a child already on 5 and a grandchild on 0, SetLayer(5)
    /// leaves the grandchild on 0.
    /// </summary>
    private void SetLayer(GameObject obj, int layer)
    {
        if (obj == null)
        {
            return;
        }
        if (obj.layer != layer)
        {
            obj.layer = layer;
            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                GameObject child = obj.transform.GetChild(i).gameObject;
                if (child != null)
                {
                    SetLayer(child, layer);
                }
            }
        }
    }

    public int GetLayer()
    {
        if (InstanceObject != null)
        {
            return InstanceObject.layer;
        }

        // 0 is also the result when no object is held.
        return 0;
    }

    public bool IsActive()
    {
        return InstanceObject != null && InstanceObject.activeSelf;
    }

    public void SetActive(bool active)
    {
        if (InstanceObject != null)
        {
            InstanceObject.SetActive(active);
        }
    }

    /// <summary>
    /// Drops the held object without destroying it. mMeshRenders and mAnimator keep their cached
    /// values until the next Cast or UnCast.
    /// </summary>
    public virtual void Reset()
    {
        mObject = null;
        mTransform = null;
        mRenderer = null;
        mBoxCollider = null;
        mBones = null;
    }

    #endregion members public

    #region IPooledObjSupporter

    /// <summary>
    /// Empty here; subclasses can override it to release their own state.
    /// </summary>
    public virtual void Dispose()
    {
    }

    #endregion IPooledObjSupporter

    public virtual GameObject ReplaceInstanceObject(GameObject go)
    {
        // The old object is returned without being destroyed. Its parent and local placement are
        // read before UnCast clears the references.
        GameObject ret = mObject;
        if (ret != null)
        {
            Transform srctf = ret.transform;
            Transform parent = srctf.parent;
            Vector3 pos = srctf.localPosition;
            Quaternion rotate = srctf.localRotation;
            Vector3 scale = srctf.localScale;
            UnCast();
            Cast(go, false);
            if (go != null)
            {
                Transform dsttf = go.transform;
                Vector3 oriEular = dsttf.localEulerAngles;

                dsttf.parent = parent;
                dsttf.localPosition = pos;
                // Local euler angles lie in the range 0 to 360, so the old rotation is copied only
                // when the new object has no local rotation of its own. A tilt of -0.5 degrees
                // reads as 359.5 and keeps the new object's rotation.
                if (oriEular.x < 0.001f && oriEular.y < 0.001f && oriEular.z < 0.001f)
                    dsttf.localRotation = rotate;
                dsttf.localScale = scale;
            }
        }
        else
        {
            // With nothing held, there is no placement to carry over, and the result is null.
            Cast(go, false);
        }
        return ret;
    }
}

/*
 * Creates MyAvatar objects from model data when the platform supports render textures, places each
 * at its own scene position, and tracks them in a list so they can be destroyed singly or all at
 * once.
 */
using UnityEngine;
using System.Collections.Generic;

public class AvatarManager : Singleton<AvatarManager>
{
    private List<MyAvatar> mAvatarList;
    private Vector3 mCurPos = new Vector3(0, -2000, 0);
    /// <summary>
    /// Added to the y coordinate before each creation, spacing consecutive avatars 60 units apart.
    /// </summary>
    private float mDeltaPos = -60f;

    public AvatarManager()
    {
        this.mAvatarList = new List<MyAvatar>();
    }

    /// <summary>
    /// 获取AvatarManager的实例
    /// </summary>
    /// <returns></returns>
    public static AvatarManager GetInstance()
    {
        return Singleton<AvatarManager>.GetInstance();
    }

    /// <summary>
    /// 清理所有Avatar
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < this.mAvatarList.Count; i++)
        {
            MyAvatar o = this.mAvatarList[i];
            o.Destroy();
        }
        this.mAvatarList.Clear();
    }

    /// <summary>
    /// 创建MyAvatar对象
    /// </summary>
    public MyAvatar CreateAvatar(ModelData entity
        , int width
        , int height
        , float fieldOfView
        , bool isClone
        , bool isClear = false)
    {
        // Returns null, tracking nothing, when render textures or the ARGB32 format are
        // unsupported, or when there is no model data or no instance object.
        if (!SystemInfo.supportsRenderTextures)
        {
            QLog.LogWarning("AvatarManager : RenderTextures is not supported on this platform! Not support Create Avatar.");
            return null;
        }

        if (!SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGB32))
        {
            QLog.LogWarning("AvatarManager : RenderTextureFormat.ARGB32 is not supported on this platform! Not support Create Avatar.");
            return null;
        }

        if (entity == null || entity.GetInstanceObj() == null)
        {
            return null;
        }
        // From the -2000 start the first avatar gets y = -2060; once y falls below -200000 (for
        // example -199980 - 60 = -200040) it wraps back to -2000.
        this.mCurPos.y += this.mDeltaPos;
        if (this.mCurPos.y < -200000)
        {
            this.mCurPos.y = -2000;
        }

        MyAvatar avatar = new MyAvatar(entity
            , this.mCurPos
            , width
            , height
            , fieldOfView
            , isClone
            , isClear);
        if (avatar != null)
        {
            this.mAvatarList.Add(avatar);
        }
        return avatar;
    }

    public void DestroyAvatar(MyAvatar avatar)
    {
        if (avatar != null)
        {
            // Matches by hash code and removes only the first match; an avatar with no match in
            // the list is neither destroyed nor removed.
            int hashCode = avatar.GetHashCode();
            for (int i = 0; i < this.mAvatarList.Count; i++)
            {
                MyAvatar o = this.mAvatarList[i];
                if (o.GetHashCode() == hashCode)
                {
                    avatar.Destroy();
                    this.mAvatarList.Remove(o);
                    break;
                }
            }
        }
    }
}

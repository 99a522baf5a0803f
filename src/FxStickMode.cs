/*
 * Describes how an attached effect is placed: a stick mode, a bone name and an offset. Set fills
 * all three at once, Clone copies them from another instance, and Reset returns the mode to
 * Unknown, the bone name to empty and the offset to zero.
 */
using UnityEngine;

public class FxStickMode
{
    public enum TStickMode
    {
        Spawn,                              // 特效在场景中仅生成一次，不跟随骨骼、角色状态
        UserBone,                           // 特效跟随骨骼、角色状态，但不会跟随骨骼的旋转变化
        UserBoneNoRotation,
        UserBoneFixedZeroRotation,
        Follow,                             // 特效跟随角色位置、正反面及骨骼旋转角度
        FollowNoRotation,                   // 特效跟随角色位置、正反面
        PartFollow,
        BoxColiderTop,  // 特效的Y轴坐标跟随碰撞盒top值
        SpawnNoPerspective,
        FollowNoRotationNoPerspective,
        UserBoneNoFixedLocalScale,
        FollowFixedLocalScale,
        SpawnNoRotation,                    // 特效在场景中仅生成一次，不跟随骨骼，不会跟随角色状态，不跟随旋转

        /// <summary>
        /// The value Reset assigns, marking a placement that has not been set yet.
        /// </summary>
        Unknown,
    }

    public void Set(TStickMode m, string b, Vector3 v)
    {
        Mode = m;
        BoneName = b;
        Offset = v;
    }

    public void Clone(FxStickMode copy)
    {
        Mode = copy.Mode;
        BoneName = copy.BoneName;
        Offset = copy.Offset;
    }

    public void Reset()
    {
        Mode = TStickMode.Unknown;
        BoneName = string.Empty;
        Offset = Vector3.zero;
    }

    public TStickMode Mode;                 // 代表类型
    public string BoneName;                 // 如果是跟随骨骼，代表骨骼名
    public Vector3 Offset;                  // 用来设置所有stickmode下偏移量
};

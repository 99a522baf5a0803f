/*
 * Stores three local positions for a platform door and snaps the transform to one of them on
 * request. Init registers each Vector3 under a string key with its setter, and the save list names
 * the same three keys, so those strings must stay in step with each other. The float, int and bool
 * save lists are empty, so only these positions are listed for saving.
 */
using UnityEngine;
using LuaInterface;
using DG.Tweening;

[RequireComponent(typeof (Transform))]
public class MobilePlatformDoor : GearParent
{
    public Vector3 beginGo = Vector3.zero;
    /// <summary>
    /// By default beginGo and moving sit at the parent-space origin and beginBack sits 100 units
    /// above it on the y axis.
    /// </summary>
    public Vector3 beginBack = new Vector3(0, 100, 0);
    public Vector3 moving = Vector3.zero;

    public override void Init()
    {
        RegisterVector3PropFun("beginGo", SetBeginGo);
        RegisterVector3PropFun("beginBack", SetBeginBack);
        RegisterVector3PropFun("moving", SetMovePoint);
    }

    public override string[] GetNeedSaveFloatProp()
    {
        string[] props = new string[]
        {
        };
        return props;
    }
    public override string[] GetNeedSaveIntProp()
    {
        string[] props = new string[]
        {
        };
        return props;
    }
    public override string[] GetNeedSaveBoolProp()
    {
        string[] props = new string[]
        {
        };
        return props;
    }
    public override string[] GetNeedSaveVector3Prop()
    {
        string[] props = new string[]
        {
            "beginGo",
            "beginBack",
            "moving"
        };
        return props;
    }

    public void SetBeginGo(Vector3 value)
    {
        beginGo = value;
    }

    public void SetBeginBack(Vector3 value)
    {
        beginBack = value;
    }

    public void SetMovePoint(Vector3 value)
    {
        moving = value;
    }

    void Start ()
    {
        this.ID = 0;
        this.gearType = "MobilePlatformDoor";
    }
    
    /// <summary>
    /// The move is an instant jump with no tween, and the other two Change methods behave the same
    /// way.
    /// </summary>
    public void ChangeBeginGo()
    {
        transform.localPosition = beginGo;
    }

    public void ChangeBeginBack()
    {
        transform.localPosition = beginBack;
    }

    public void ChangeMoving()
    {
        transform.localPosition = moving;
    }
}

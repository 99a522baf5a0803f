using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the scene gears (pads, platform doors, gates). A scene prefab's attached-script record
/// adds the gear and sets its saved properties by name through Set*PropValue; a gear registers
/// the setter of each property it saves in Init, and lists their names in GetNeedSave*Prop.
/// </summary>
public class GearParent : MonoBehaviour
{
    public int ID;
    public string gearType = string.Empty;
    public bool triggleEnable;

    private bool mInited;
    private readonly Dictionary<string, Action<float>> mFloatProps = new Dictionary<string, Action<float>>();
    private readonly Dictionary<string, Action<int>> mIntProps = new Dictionary<string, Action<int>>();
    private readonly Dictionary<string, Action<bool>> mBoolProps = new Dictionary<string, Action<bool>>();
    private readonly Dictionary<string, Action<Vector3>> mVector3Props = new Dictionary<string, Action<Vector3>>();

    /// <summary>Registers the property setters; runs once, before the first property is set.</summary>
    public virtual void Init()
    {
    }

    public virtual string[] GetNeedSaveFloatProp()
    {
        return new string[0];
    }

    public virtual string[] GetNeedSaveIntProp()
    {
        return new string[0];
    }

    public virtual string[] GetNeedSaveBoolProp()
    {
        return new string[0];
    }

    public virtual string[] GetNeedSaveVector3Prop()
    {
        return new string[0];
    }

    protected void RegisterFloatPropFun(string name, Action<float> fun)
    {
        mFloatProps[name] = fun;
    }

    protected void RegisterIntPropFun(string name, Action<int> fun)
    {
        mIntProps[name] = fun;
    }

    protected void RegisterBoolPropFun(string name, Action<bool> fun)
    {
        mBoolProps[name] = fun;
    }

    protected void RegisterVector3PropFun(string name, Action<Vector3> fun)
    {
        mVector3Props[name] = fun;
    }

    public void SetFloatPropValue(string name, float value)
    {
        Set(mFloatProps, name, value);
    }

    public void SetIntPropValue(string name, int value)
    {
        Set(mIntProps, name, value);
    }

    public void SetBoolPropValue(string name, bool value)
    {
        Set(mBoolProps, name, value);
    }

    public void SetVector3PropValue(string name, Vector3 value)
    {
        Set(mVector3Props, name, value);
    }

    private void EnsureInit()
    {
        if (!mInited)
        {
            mInited = true;
            Init();
        }
    }

    private void Set<T>(Dictionary<string, Action<T>> props, string name, T value)
    {
        EnsureInit();
        Action<T> fun;
        if (name != null && props.TryGetValue(name, out fun) && fun != null)
        {
            fun(value);
        }
        else
        {
            QLog.LogWarning("{0}: no property {1} to set", GetType().Name, name);
        }
    }
}

/// <summary>
/// Motor component that the automatic gate doors require on their object: it moves the object to
/// the target given, in world or local space, by speed units a second over the frames.
/// </summary>
public class WelrovoSimpleMotor : MonoBehaviour
{
    public float speed = 2f;

    private Vector3 mTarget;
    private Space mSpace;
    private bool mMoving;

    public void MoveTo(Vector3 target, Space space)
    {
        mTarget = target;
        mSpace = space;
        mMoving = true;
    }

    void Update()
    {
        if (!mMoving)
        {
            return;
        }
        Vector3 pos = Vector3.MoveTowards(mSpace == Space.World ? transform.position : transform.localPosition, mTarget, speed * Time.deltaTime);
        if (mSpace == Space.World)
        {
            transform.position = pos;
        }
        else
        {
            transform.localPosition = pos;
        }
        mMoving = pos != mTarget;
    }
}

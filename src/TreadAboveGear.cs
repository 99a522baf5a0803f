/*
 * Calls Lua callbacks when the main role steps onto and off this object's trigger collider. On
 * entry, the start callback runs only while triggleEnable is true. On exit, the end callback runs
 * and triggleEnable is reset to the repeat flag.
 */
using UnityEngine;
using LuaInterface;

public class TreadAboveGear : GearParent {
    public LuaFunction onTreadStart;
    public LuaFunction onTreadEnd;

    /// <summary>
    /// Repeatable until SetRepetition(false) is called.
    /// </summary>
    private bool is_repetition = true;
    void Start ()
    {
        this.gearType = "TreadAboveGear";
        this.triggleEnable = true;
    }
    private void OnDestroy ()
    {
    }

    public void SetRepetition( bool repetition )
    {
        is_repetition = repetition;
    }

    public void SetCallBack (LuaFunction start_callback, LuaFunction end_callback)
    {
        onTreadStart = start_callback;
        onTreadEnd = end_callback;
    }

    void OnTriggerEnter(Collider other)
    {
        ModelData data = ModelDataManager.GetInstance().GetModelDataByObject(other.gameObject);

        if( data.IsMainRole() && this.triggleEnable == true)
        {
            if (onTreadStart != null)
                onTreadStart.Call();
        }
    }

    void OnTriggerExit(Collider other)
    {
        ModelData data = ModelDataManager.GetInstance().GetModelDataByObject(other.gameObject);

        if( data.IsMainRole() )
        {
            // With repetition off, this turns triggleEnable false, so later entries skip the start
            // callback while exits still call the end callback.
            this.triggleEnable = is_repetition;

            if (onTreadEnd != null)
                onTreadEnd.Call ();
        }
    }
}

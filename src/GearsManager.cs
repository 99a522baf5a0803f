/*
 * Sets up a game object as a step-on trigger pad by adding or reusing a trigger BoxCollider and a
 * TreadAboveGear, then handing that component the repeat flag and both Lua callbacks.
 */
using System.Net.Sockets;
using UnityEngine;
using LuaInterface;
using DG.Tweening;

public class GearsManager :Singleton<GearsManager> {

	public static GearsManager GetInstance()
    {
        return Singleton<GearsManager>.GetInstance();
    }

    public void CreateTreadAboveGear(GameObject go, bool is_repetion, LuaFunction start_callback , LuaFunction end_callback)
    {
        BoxCollider collider = go.GetComponent<BoxCollider> ();

        if( collider == null )
            collider = go.AddComponent<BoxCollider> ();

        // An existing collider is overwritten as well, so repeat calls on one object always leave
        // a centred 0.5 by 0.5 by 1 trigger.
        collider.center = new Vector3 (0, 0, 0);
        collider.size = new Vector3 (0.5f, 0.5f, 1);
        collider.isTrigger = true;

        TreadAboveGear script = go.GetComponent<TreadAboveGear>();
        
        if( script == null )
            script = go.AddComponent<TreadAboveGear> ();

		script.SetRepetition (is_repetion);
        script.SetCallBack(start_callback, end_callback);
    }
}

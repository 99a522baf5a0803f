/*
 * Lazily creates a persistent holder object carrying this component; its method invokes a Lua
 * callback once and then disposes it.
 */
using UnityEngine;

using LuaInterface;

public class UluaTestHelp : MonoBehaviour
{
    protected static UluaTestHelp mInstance;

    public LuaFunction Function_test_callBack;

    public static UluaTestHelp Instance
    {
        get
        {
            // Unity's overloaded null check is also true after the holder has been destroyed, so a
            // new holder is created then.
            if (mInstance == null)
            {
                GameObject lHolder = new GameObject();
                GameObject.DontDestroyOnLoad(lHolder);
                lHolder.transform.localPosition = Vector3.zero;
                lHolder.transform.localRotation = Quaternion.identity;
                lHolder.transform.localScale = Vector3.one;
                mInstance = lHolder.AddComponent<UluaTestHelp>();
                lHolder.name = "TerrainHelper";
            }

            return mInstance;
        }
    }

    public void TestFunCallBack(LuaInterface.LuaFunction CallBack)
    {
        Function_test_callBack = CallBack;

        Function_test_callBack.Call();

        // The field still refers to the disposed function afterwards, so it must not be called
        // again.
        Function_test_callBack.Dispose();
    }

    public delegate void VoidDelegate();
}

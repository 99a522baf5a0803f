/*
 * Exposes Android location services to Lua by calling methods on the current Unity activity.
 * startUpdatingLocation and stopUpdatingLocation switch updates on and off on the Java side.
 * Coordinates are read as doubles and narrowed to float. update polls the current position and
 * passes latitude and longitude to the callback set with SetCallBack, and distances are computed
 * on the Java side from two coordinate pairs.
 */
using UnityEngine;
using LuaInterface;

public class LocationService: Singleton<LocationService>
{
    private LuaFunction update_mCallback;

    public static LocationService GetInstance()
    {
        QLog.Log(">>>>>>>>>>>>> get LocationService instance!!!");
        return Singleton<LocationService>.GetInstance();
    }

    public bool isLocatingPermitted()
    {
        return true;
    }

    public bool isLocatingDenied()
    {
        return true;
    }

    public void startUpdatingLocation()
    {
        QLog.Log(">>>>>>>>>>>>> start update location !!!");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("startUpdatingLocation");
    }

    public void stopUpdatingLocation()
    {
        QLog.Log(">>>>>>>>>>>>> stop update location !!!");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("stopUpdatingLocation");
    }

    public UnityEngine.Vector2 getGPSLocation()
    {
        QLog.Log(">>>>>>>>>>>>> get GPS Location !!!");
        // x holds latitude and y holds longitude, read by two separate Java calls. calcGPSDistance
        // expects vectors in this same layout.
        Vector2 pos = new Vector2()
        {
            x = this.getGPSLatitude(),
            y = this.getGPSLongitude()
        };
        return pos;
    }

    public float getGPSLatitude()
    {
        QLog.Log(">>>>>>>>>>>>> get GPS Latitude !!!");
        double lat = 0;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        lat = jo.Call<double>("getLatitude");
        // Narrowing to float keeps 24 significant bits. Near 39 degrees the step is about
        // 0.0000038 degrees, roughly 0.4 m.
        return (float)lat;
    }

    public float getGPSLongitude()
    {
        QLog.Log(">>>>>>>>>>>>> get GPS longitude !!!");
        double lon = 0;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        lon = jo.Call<double>("getLongitude");
        return (float)lon;
    }

    public void _update()
    {
        bool up = false;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        up = jo.Call<bool>("isPendingUpdate");

        var latitude = this.getGPSLatitude();
        var longitude = this.getGPSLongitude();
        // The callback receives the latitude and longitude just read. The Java pending flag is
        // cleared only after the callback returns.
        if (update_mCallback != null)
        {
            update_mCallback.Call(latitude, longitude);
        }

        jo.Call("setPendingUpdate", false);
    }

    public void update()
    {
        this._update();
    }

    public float calcGPSDistance(Vector2 pa, Vector2 pb)
    {
        QLog.Log(">>>>>>>>>>>>> calculate the GPS distance !!!");
        double dist = 0;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Passes pa.x, pa.y, pb.x, pb.y as floats in that order, and the double result is narrowed
        // to float.
        dist = jo.Call<double>("calcGPSDistance", pa.x, pa.y, pb.x, pb.y);
        return (float)dist;
    }


    public void SetCallBack(LuaFunction callback)
    {
        QLog.Log(">>>>>>>>>>>>> set callback function !!!");
        // Replaces any previous callback, since only one is held at a time.
        if (update_mCallback != null)
        {
            update_mCallback = null;
        }
        update_mCallback = callback;
    }

    public void UnsetCallBack(LuaFunction callback)
    {
        QLog.Log(">>>>>>>>>>>>> unset callback function !!!");
        // The argument is not compared, so whatever callback is set is cleared.
        if (update_mCallback != null)
        {
            update_mCallback = null;
        }
    }
}

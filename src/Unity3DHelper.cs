using UnityEngine;


public class Unity3DHelper
{

	public static int getNumberOfCPUCores()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");

		int ret = jo.Call <int> ("getNumberOfCPUCores");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static  int getCPUMaxFreqKHz()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		int ret = jo.Call <int> ("getCPUMaxFreqKHz");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static float getNativeHeapAllocateSize()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret = jo.Call <long> ("getNativeHeapAllocateSize")/1024f/1024f;
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static float getNativeHeapFreeSize()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret = jo.Call <long> ("getNativeHeapFreeSize")/1024f/1024f;
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static float getNativeHeapSize()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret = jo.Call <long> ("getNativeHeapSize")/1024f/1024f;
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}
	//==============================sdcard==========
	public static string getSdcardRootPath()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret = jo.Call <string> ("getSdcardRootPath");
		jc.Dispose ();
		jo.Dispose ();
		return ret;

		#endif
	}

	public static byte[] readBytesFromAssets(string path)
	{
		#if UNITY_EDITOR
		return null;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		byte[] ret = jo.Call <byte[]> ("readBytesFromAssets",path);
		jc.Dispose ();
		jo.Dispose ();
		return ret;

		#endif

	}

	public static long getSDCardAvailaleSize()
	{
		#if UNITY_EDITOR
		return (long)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		long ret = jo.Call <long> ("getSDCardAvailaleSize");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static bool checkSDCardUsable()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		bool ret = jo.Call <bool> ("checkSDCardUsable");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif

	}

	//=========================wifi=================
	public static bool isWifiConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		bool ret = jo.Call <bool> ("isWifiConnected");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static bool is3GConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		bool ret = jo.Call <bool> ("is3GConnected");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static bool is2GConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		bool ret = jo.Call <bool> ("is2GConnected");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static bool is4GConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		bool ret = jo.Call <bool> ("is4GConnected");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public  static void jumpToLink(string url)
	{
		#if UNITY_EDITOR
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("openLink",url);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}
	//===========================screen size===========
	public static float getScreenWidth()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret= jo.Call <float> ("getScreenWidth");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif

	}



	public  static float getScreenHeight()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret= jo.Call <float> ("getScreenHeight");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static Vector2 getScreenSize()
	{
		float width = getScreenWidth ();
		float height = getScreenHeight ();
		Vector2 size = new Vector2 (width, height);
		return size;
	}

	public static Vector2 getScreenPhysicsSize()
	{
		float phyWidth = getScreenMetricsWidth ();
		float phyHeight = getScreenMetricsHeight ();
		Vector2 phySize = new Vector2 (phyWidth, phyHeight);
		return phySize;
	}

	public static float getScreenMetricsWidth()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret= jo.Call <float> ("getScreenMetricsWidth");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif

	}

	public  static float getScreenMetricsHeight()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret= jo.Call <float> ("getScreenMetricsHeight");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static float getScreenInches()
	{
		#if UNITY_EDITOR
		return (float)0;
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret = jo.Call <float> ("getScreenInches");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static int getDPI()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		int ret= jo.Call <int> ("getDPI");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static string getMacAddress()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret= jo.Call <string> ("getMacAddress");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}


	public static float get_memory_vail()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		float ret= jo.Call <long> ("getVailMemory")/1024f/1024f;
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static string getSdkVersion()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret= jo.Call <string> ("getSdkVersion");
		jc.Dispose ();
		jo.Dispose ();
		return ret;

		#endif
	}

	public static string getAndroidVersion()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret= jo.Call <string> ("getAndroidVersion");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static string getDeviceSystemInfo()
	{
		#if UNITY_EDITOR
		return "editor";
		#elif UNITY_ANDROID && !UNITY_EDITOR
		return "android";
		#endif
		return "PC";
	}

	public static string getDeviceModel()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret= jo.Call <string> ("getDeviceModel");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static string getDeviceId()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret= SystemInfo.deviceUniqueIdentifier;
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
		return "";
	}

	public static bool IsFileExist(string fileName)
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		//返回值为 boolean类型
		bool ret = jo.Call <bool> ("IsFileExist",fileName);
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static string getPackageName()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret = jo.Call<string> ("getPkgName");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static void showProgress( string msg)
	{
		#if UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("showProgress",msg);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static void popUpdateAlertView( string title, string message,string okString,string cancelString,string url)
	{
		#if UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("popUpdateAlertView", title,message,okString,cancelString,url);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static void closeProgress()
	{
		#if UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("closeProgress");
		jc.Dispose ();
		jo.Dispose ();
		#endif

	}

	public static string getManufacturer()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret = jo.Call <string> ("getManufacturer");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static void copyToClipBoard(string text)
	{
		#if UNITY_EDITOR
		return ;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("copyToClipBoard",text);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static string getTextFormClipBoard()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		string ret =jo.Call<string> ("getTextFormClipBoard");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}

	public static int getBatteryLevel()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		int ret= jo.Call <int> ("GetBatteryLevel");
		jc.Dispose ();
		jo.Dispose ();
		return ret;
		#endif
	}


	public static void openCrashReport()
	{
		#if UNITY_EDITOR
		return;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("openCrashReport");
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static void OpenBowser(string url)
	{
		#if UNITY_EDITOR
		return;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("OpenBowser",url);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}


	public static void UpdateLibrary(string fileName)
	{
		#if UNITY_EDITOR
		return;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("updatePhoto",fileName);
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static void RestartApp()
	{
		QLog.Log("RestartApp");
		#if UNITY_EDITOR
		return;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("restartApp");
		jc.Dispose ();
		jo.Dispose ();
		#endif
	}

	public static int _ClearCache(string path)
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID&& !UNITY_EDITOR
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		int result = jo.Call<int> ("clearCache",path);
		jc.Dispose ();
		jo.Dispose ();
		return result;
		#endif
	}

	public static void ClearCache()
	{
		QLog.Log("ClearCache");
		_ClearCache(Application.persistentDataPath);
		_ClearCache(Application.temporaryCachePath);
	}

}

using System;
using UnityEngine;
using System.IO;
using LitJson;
using GameClient;
using LuaInterface;
using DG.Tweening;

public enum Platform
{
	ANDROID,
	IOS,
	PC,
};

public class XDevice : Singleton<XDevice>
{
	public static new XDevice GetInstance() {
		return Singleton<XDevice>.GetInstance();
	}

	public static Platform getTargetPlatform()
	{
		#if UNITY_EDITOR
		return Platform.ANDROID;
		#elif UNITY_ANDROID
		return Platform.ANDROID;
		#elif UNITY_IPHONE
		return Platform.IOS;
		#else 
		return Platform.PC;
		#endif
	}

	public  string getDeviceId()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID
		return Unity3DHelper.getDeviceId ();
		#elif UNITY_IOS
		return iPhone.vendorIdentifier;
		#else 
		return string.Empty;
		#endif
	}

	[DoNotToLua]
	public string getChannelId()
	{
		return PlatformSDK.GetInstance().CallPlatformFunc("getChannelId", string.Empty, string.Empty);
	}

    public int GetUsedMemory()
    {
        #if UNITY_EDITOR
			return 00;
		#elif UNITY_IOS
			return (int)(UnityEngine.Profiling.Profiler.GetMonoUsedSizeLong() / (1024 * 1024));
		#elif UNITY_ANDROID
			return 0;
		#else 
			return 0;
		#endif
    }

	public  float getNativeHeapAllocateSize()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		return  Unity3DHelper.getNativeHeapAllocateSize();
		#elif UNITY_IOS
		return 0;
		#else 
		return 0;
		#endif
	}

	public float getNativeHeapSize()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		return  Unity3DHelper.getNativeHeapSize();
		#elif UNITY_IOS
		return 0;

		#else 
		return 0;
		#endif
	}

	public float getNativeHeapFreeSize()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		return  Unity3DHelper.getNativeHeapFreeSize();
		#elif UNITY_IOS
		return 0;
		#else 
		return 0;
		#endif
	}

	public bool isWifiConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		return Unity3DHelper.isWifiConnected ();
		#else 
		return false;
		#endif
	}

	public bool is2GConnected()
	{
		#if	UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		return Unity3DHelper.is2GConnected ();
		#else 
		return false;
		#endif
	}

	public bool is3GConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		return Unity3DHelper.is3GConnected ();
		#else 
		return false;
		#endif

	}

	public bool is4GConnected()
	{
		#if UNITY_EDITOR
		return false;
		#elif UNITY_ANDROID
		return Unity3DHelper.is4GConnected ();
		#else 
		return false;
		#endif

	}

	//浏览器 跳转链接 10.10
	/// <summary>
	/// url：对应公告地址。
	/// </summary>
	/// <param name="url">URL.</param>
	public void jumpToLink(string url)
	{
		#if UNITY_EDITOR
		#elif UNITY_ANDROID
		Unity3DHelper.jumpToLink (url);
		#endif
	}

	public string getMacAddress()
	{
		#if UNITY_ANDROID
		return  Unity3DHelper.getMacAddress ();
		#elif UNITY_IOS
		return  NativeInterface.getMacAddress ();
		#else 
		return  "macode";
		#endif
	}

	public string getSdkVersion()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID
		return Unity3DHelper.getSdkVersion ();
		#elif UNITY_IPHONE
		return ""+SystemInfo.operatingSystem ;
		#else 
		return string.Empty;
		#endif
	}

	public string getDeviceSystemInfo()
	{
		return Unity3DHelper.getDeviceSystemInfo ();
	}

	public string getDeviceModel()
	{
		#if UNITY_EDITOR
		return "";
		#else 
		return SystemInfo.deviceModel;
		#endif
	}

	public  Vector2 getScreenSize()
	{
		#if UNITY_EDITOR
		int width = Screen.width;
		int height = Screen.height;
		Vector2 size = new Vector2 (width, height);
		return size;
		#else 
		return Unity3DHelper.getScreenSize ();
		#endif
	}

	public Vector2 getScreenPhysicsSize()
	{
		#if UNITY_EDITOR
		int width = Screen.width;
		int height = Screen.height;
		Vector2 size = new Vector2 (width, height);
		return size;
		#else 
		return Unity3DHelper.getScreenPhysicsSize ();
		#endif
	}

	public  double getScreenInches()
	{
		#if UNITY_EDITOR
		return 0;
		#else 
		return Unity3DHelper.getScreenInches();
		#endif
	}

	public int getDPI()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		return Unity3DHelper.getDPI();
		#endif

		return (int)Screen.dpi;
	}

	public  string getCachePath()
	{
		#if UNITY_EDITOR
		return Application.temporaryCachePath + '/';
		#else 
		return Application.temporaryCachePath+'/';
		#endif
	}

	public string getWritablePath(string url)
	{
		return Util.GetWritablePath (url);
	}

	//判断文件是否存在
	public bool IsFileExist(string fileName)
	{
		#if UNITY_EDITOR
		return false;
		#else
		return File.Exists (fileName);

		#endif

	}

	public string GetPlatForm()
	{
		#if UNITY_EDITOR
		return "android";
		#elif UNITY_IPHONE
		return "ios";
		#else
		return "android";
		#endif
	}

	public string GetPackageName()
	{
		#if UNITY_EDITOR
		return Unity3DHelper.getPackageName ();
		#else
		return Unity3DHelper.getPackageName();
		#endif
	}

	public  int GetLocalResVersion()
	{
		return ClientInfo.localResVersion;
	}

	public int GetResLevel()
	{
		return ClientInfo.ResLocalLevel;
	}

	public string GetManufacturer()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID
		return Unity3DHelper.getManufacturer();
		#else
		return "";
		#endif
	}

	public void CopyToClipBoard(string text)
	{
		#if UNITY_EDITOR
		return;
		#elif UNITY_ANDROID
		Unity3DHelper.copyToClipBoard(text);
		#else
		UIInterface.copyToClipBoard(text);
		#endif
	}

	public string GetTextFormClipBoard()
	{
		#if UNITY_EDITOR
		return "";
		#elif UNITY_ANDROID
		return Unity3DHelper.getTextFormClipBoard();
		#elif UNITY_IOS
		return UIInterface.getTextFormClipBoard();
		#else 
		return "";
		#endif
	}

	public int GetBatteryLevel()
	{
		#if UNITY_EDITOR
		return 0;
		#elif UNITY_ANDROID
		return Unity3DHelper.getBatteryLevel();
		#elif UNITY_IPHONE
		return UIInterface.getBatteryLevel();
		#else
		return 0;
		#endif
	}

	public void PostUploadLog(string platUserName)
	{
		PlatformMsgHandler.GetInstance().StartPostUpload (platUserName);
	}

	public void OpenBowser(string url)
	{
		QLog.Log("OpenBowser begin");
		#if UNITY_EDITOR
		#elif UNITY_ANDROID
		Unity3DHelper.OpenBowser (url);
		#else
		UIInterface.OpenBowser(url);
		#endif
	}

	public void UpdateLibrary(string fileName)
	{
		QLog.Log("UpdatePhoto begin");
		#if UNITY_EDITOR
		#elif UNITY_ANDROID
		Unity3DHelper.UpdateLibrary(fileName);
		#endif
	}

	public void Vibrate()
	{
	}

	private static int touchFunCnt = 0;

	public bool IsIos512M()
	{
		if(touchFunCnt == 0)
		{
			if(GetPlatForm().Equals("ios",StringComparison.Ordinal)
				&& HardWareQuality.systemMemorySize <= 512)
			{
				QLog.Log(string.Format("Device is iOS 512M ,platform = {0}, systemMemorySize = {1}", GetPlatForm(), HardWareQuality.systemMemorySize));
				touchFunCnt = 1;
				return true;
			}
			else
			{
				touchFunCnt = 3;
				return false;
			 }
		}
		return (touchFunCnt == 1)?true:false;
    }


	public bool CreateDictionary(string file)
	{
		string dictionary = Util.GetWritablePath (file);
		System.IO.FileInfo FInfo = null;
		try {
			FInfo = new System.IO.FileInfo (dictionary);
			if (!FInfo.Directory.Exists) {
				FInfo.Directory.Create ();
			}
			return true;
		} catch (Exception ex) {
			QLog.Log ("CreateDirectory error   file[{0}]    error[{1}]", dictionary, ex.Message);
			return false;
		}
	}

	public void ClearCache()
	{
		Unity3DHelper.ClearCache();
	}

	public void RestartApp ()
	{
		Unity3DHelper.RestartApp ();
	}
}

/*
 * Boots the game logic in one of two ways: Start attaches xClientProxy to the object tagged
 * MainCamera, while StartLogic loads an assembly from bytes and attaches its xClientProxy type to
 * this object. loadBuffer chooses between a downloaded dll under persistentDataPath and the copy
 * packaged in the Android assets. That choice is steered by a JSON flag file that dllStatus reads
 * once and caches. The chosen bytes are then decrypted and inflated. The path helpers build
 * persistent and streaming asset paths and prefer a downloaded copy when one exists.
 */
using UnityEngine;
using LitJson;
using System.IO;
using System;
using System.Text;
using System.Reflection;
using MEC;

public class MainStart : MonoBehaviour {

    DllStatus _dllStatus = null;
    private const uint ENCRYPT_SEED = 2093057;
    DataEncrypt m_data_encrypt = new DataEncrypt();

    /// <summary>
    /// Reads dll_status.txt from persistentDataPath once per instance and caches the result. When
    /// the file is absent, both flags default to false, which makes loadBuffer use the packaged
    /// dll.
    /// </summary>
    private DllStatus dllStatus
    {
        get 
        { 
            if( _dllStatus == null )
            {
                string path = GetWritablePath( "dll_status.txt" );
                if ( File.Exists(path) )
                    _dllStatus = JsonMapper.ToObject<DllStatus>( File.ReadAllText(GetWritablePath("dll_status.txt")) );
                else
                    _dllStatus = new DllStatus() { Replace = false, Update = false };
            }
            return _dllStatus;
        }
    }

    /// <summary>
    /// Writes the flags to dll_status.txt only; the cached _dllStatus keeps its old values for the
    /// rest of this run.
    /// </summary>
    private void SetDllStatus( bool replace, bool update )
    {
        var dll_status = new DllStatus()
        {
            Replace = replace,
            Update = update
        };

        StringBuilder builder = new StringBuilder();
        JsonWriter writer = new JsonWriter(builder);
        JsonMapper.ToJson( dll_status, writer );
        File.WriteAllText( GetWritablePath( "dll_status.txt" ), builder.ToString() );
    }
    
    public class DllStatus
    {
        public bool Replace;
        public bool Update;
    }

	// Use this for initialization
	void Start () {
        UnityEngine.GameObject camera = GameObject.FindWithTag("MainCamera");
        if (camera != null)
        {
            camera.AddComponent<xClientProxy>();
        }
        else
        {
            QLog.LogError("MainStart Start : find MainCamera failed ");
        }
	}

    /// <summary>
    /// Prefers a downloaded copy: for "a.txt" it returns persistentDataPath/a.txt if that file
    /// exists, otherwise streamingAssetsPath/a.txt, without checking that the second path exists.
    /// </summary>
    public static string GetDownStreamPath(string url)
    {
        string path = GetWritablePath(url);

        if (File.Exists(path))
        {
            return path;
        }

        return GetReadOnlyPath(url);
    }

    public static string GetWritablePath(string url)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(Application.persistentDataPath);
        builder.Append("/");
        builder.Append(url);
        return builder.ToString();
    }

    public static string GetReadOnlyPath(string url)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(Application.streamingAssetsPath);
        builder.Append("/");
        builder.Append(url);
        return builder.ToString();
    }

    /// <summary>
    /// Reads a file from the APK assets through a Java method on the current Android activity, so
    /// it works only on Android and only where the activity provides that method.
    /// </summary>
    public static byte[] readBytesFromAssets(string path)
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = up.GetStatic<AndroidJavaObject>("currentActivity");
        return jo.Call<byte[]>("readBytesFromAssets", path);
    }

    public void StartLogic()
    {
        byte[] bytes = loadBuffer();

        System.Type type;
        // If the decoded bytes fail to load as an assembly, the catch loads the bytes returned by
        // loadOriginBuffer directly, and any second failure propagates to the caller.
        try
        {
            Assembly assembly = Assembly.Load(bytes);
            type = assembly.GetType("xClientProxy");
        }
        catch (System.Exception)
        {
            Debug.LogWarning("!!!dll is broken, trying to read origin dll!!!");

            bytes = loadOriginBuffer();

            Assembly assembly = Assembly.Load(bytes);
            type = assembly.GetType("xClientProxy");
        }

        gameObject.AddComponent( type );
    }

    //添加数据解密功能
    private byte[] loadBuffer()
    {
        string file_name = GetWritablePath("misc/android/x3d.bytes");
        string new_file_name = GetWritablePath("misc/android/x3d.bytes.new");

        byte[] bytes = null;

        // 更新成功并启用新dll
        if (dllStatus.Replace && !dllStatus.Update || !dllStatus.Replace && dllStatus.Update)
        {
            // Reached only when exactly one flag is set. With Replace=true and Update=false, the
            // new dll is used once and both flags are then cleared, so later launches use the
            // packaged dll. With Replace=false and Update=true, the flags are kept and the new dll
            // is used on every launch. A missing .new file falls back to the packaged bytes.
            if (File.Exists(new_file_name))
            {
                bytes = File.ReadAllBytes(new_file_name);

                if (dllStatus.Replace)
                {
                    SetDllStatus(false, false);
                }
            }
            else
            {
                bytes = loadOriginBuffer();
            }
        }
        else
        {
            bytes = loadOriginBuffer();
        }

        // Decryption works in place on bytes, and it must happen before inflating.
        m_data_encrypt.DecryptHashTableData(ref bytes, ENCRYPT_SEED);


        // The output capacity is ten times the compressed length, and Inflate reports -1 when it
        // fails.
        byte[] out_bytes = new byte[bytes.Length * 10];

        int uncompressed_size = DataDeflate.Inflate(bytes, bytes.Length, out_bytes, out_bytes.Length);

        if (uncompressed_size == -1)
        {
            Debug.LogError("Inflate dll error");
        }


        return out_bytes;
    }

    private byte[] loadOriginBuffer()
    {
		string path = "misc/android/x3d.bytes";

        byte[] bytes = readBytesFromAssets(path);

        return bytes;
    }
}

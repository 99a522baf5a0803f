/*
 * Connects Lua scripts to a native Android recorder that is reached through the current Unity
 * activity. StartRecord stores two Lua callbacks in static fields, then asks the activity to
 * record under the app's persistent data folder. StopRecord, PlayRecord and EndRecord pass their
 * calls on to the same activity. The two native-prefixed methods parse string messages and call
 * the stored callbacks, so StartRecord must run before either of them. RemoveRecord and MoveRecord
 * handle files under the "record" folder.
 */
using UnityEngine;
using LuaInterface;
using System.IO;

public class SoundRecorder : Singleton<SoundRecorder> {
    /// <summary>
    /// These static handlers are shared by every instance, and each StartRecord call replaces them.
    /// </summary>
    public static LuaFunction m_record_finish_handler = null;
    public static LuaFunction m_volume_change_handler;

    public SoundRecorder() {
    }

    public static SoundRecorder GetInstance() {
        return Singleton<SoundRecorder>.GetInstance();
    }

    private static LuaFunction GetRecordFinishHandler() {
        return SoundRecorder.m_record_finish_handler;
    }

    private static LuaFunction GetVolumeChangeHandler() {
        return SoundRecorder.m_volume_change_handler;
    }

    public bool StartRecord(LuaFunction record_finish_handler, LuaFunction volume_change_handler) {
        bool ret = false;
        SoundRecorder.m_record_finish_handler = record_finish_handler;
        SoundRecorder.m_volume_change_handler = volume_change_handler;

        string session_path = Application.persistentDataPath;
        string root_path = Path.Combine(session_path, "record");
        string local_path = Path.Combine(root_path, "local");
        // This creates "record/local" before recording starts, but the native call gets only the
        // persistent data root.
        DirectoryInfo local_dir = new DirectoryInfo(local_path);
        if (!local_dir.Exists) {
            local_dir .Create();
        }

        AndroidJavaClass unity3d = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject m_activity = unity3d.GetStatic<AndroidJavaObject>("currentActivity");
        
        m_activity.Call("startRecord", Application.persistentDataPath);
        // The result is true whenever the Java call returns, so this method never reports false.
        ret = true;
        return ret;
    }

    public bool StopRecord() {
        bool ret = false;

        AndroidJavaClass unity3d = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject m_activity = unity3d.GetStatic<AndroidJavaObject>("currentActivity");
        
        m_activity.Call("stopRecord");
        ret = true;
        return ret;
    }

    public void PlayRecord(string recordPath) {
        AndroidJavaClass unity3d = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject m_activity = unity3d.GetStatic<AndroidJavaObject>("currentActivity");
        
        m_activity.Call("playRecord", recordPath, Application.persistentDataPath);
    }

    //end all operation whenever 
    public void EndRecord() {
        AndroidJavaClass unity3d = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject m_activity = unity3d.GetStatic<AndroidJavaObject>("currentActivity");
        
        m_activity.Call("endRecord");
    }

    public void RemoveRecord(string record) {
        string session_path = Application.persistentDataPath;
        string root_path = Path.Combine(session_path, "record");
        string item_path = Path.Combine(root_path, record);
        // A record that does not exist is skipped without an error.
        if (File.Exists(item_path)) {
            File.Delete(item_path);
        }
    }

    public void MoveRecord(string src_record, string dst_record) {
        string session_path = Application.persistentDataPath;
        string root_path = Path.Combine(session_path, "record");
        string item_src_path = Path.Combine(root_path, src_record);
        string item_dst_path = Path.Combine(root_path, dst_record);
        // This takes the folder part of dst_record. For example, "a/b.amr" gives "a". With no
        // slash, LastIndexOf returns -1, Max turns it into 0, and the result is "", so the root
        // folder is used.
        string path = dst_record.Substring(0, Mathf.Max(0, dst_record.LastIndexOf("/")));
        DirectoryInfo dir = new DirectoryInfo(Path.Combine(root_path, path));
        if (!dir.Exists) {
            dir.Create();
        }
        // The copy overwrites any existing destination, and the source is deleted only after the
        // copy.
        File.Copy(item_src_path, item_dst_path, true);
        File.Delete(item_src_path);
    }

    public void nativeOnRecordFinish(string s_result) {
        // The message must be "text@integer". A first part of "error" selects false; for example,
        // "error@3" calls the handler with (false, "error", 3).
        string[] str = s_result.Split('@');
        if (str[0].Equals("error")) {
            SoundRecorder.m_record_finish_handler.Call(false, str[0], int.Parse(str[1]));
        } else {
            SoundRecorder.m_record_finish_handler.Call(true, str[0], int.Parse(str[1]));
        }
    }

    public void nativeOnVolumeChanged(string s_volume) {
        // The string must parse as an int, which is passed to the volume handler.
        int volume = int.Parse(s_volume);
        SoundRecorder.m_volume_change_handler.Call(volume);
    }
}

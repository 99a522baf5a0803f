/*
 * Keeps Lua voice callbacks in static fields and forwards voice results and volume levels to them.
 * VoiceStop and VoiceCancel only return true, and setWXKey ignores its key.
 */
using UnityEngine;  
using LuaInterface;

public class WXVoiceHelper : Singleton<WXVoiceHelper>
{
    public static LuaFunction m_voice_finish_handler = null;
    public static LuaFunction m_volume_change_handler = null;

    public static new WXVoiceHelper GetInstance()
    {
        return Singleton<WXVoiceHelper>.GetInstance();
    }

    public void setWXKey(string key)
    {
    }

    /// <summary>
    /// Replaces any earlier handlers. Since neither stop nor cancel clears them, they stay active
    /// until the next VoiceStart.
    /// </summary>
    public bool VoiceStart(LuaFunction voice_finish_handler, LuaFunction volume_change_handler)
    {
        m_voice_finish_handler = voice_finish_handler;
        m_volume_change_handler = volume_change_handler;
        return true;
    }

    public bool VoiceStop()
    {
        return true;
    }

    public LuaFunction GetVoiceFinishHandler()
    {
        return m_voice_finish_handler;
    }

    public LuaFunction GetVolumeChangeHandler()
    {
        return m_volume_change_handler;
    }

    public bool VoiceCancel()
    {
        return true;
    }

    /// <summary>
    /// The flag passed to Lua is true only when resultMsg is non-empty; isSuc is not read.
    /// </summary>
    public void OnVoiceFinish(string resultMsg, bool isSuc)
    {
        if (m_voice_finish_handler != null)
        {
            if (string.IsNullOrEmpty(resultMsg))
            {
                m_voice_finish_handler.Call(false, resultMsg);
            }
            else
            {
                m_voice_finish_handler.Call(true, resultMsg);
            }
        }
    }

    public void OnVolumeChange(int volume)
    {
        if (m_volume_change_handler != null)
        {
            m_volume_change_handler.Call(volume);
        }
    }
}

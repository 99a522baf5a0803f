/*
 * Stores two Lua handlers in static fields when VoiceStart is called and forwards voice results
 * and volume changes to them. VoiceStop and VoiceCancel only return true, and VoiceSetPath has an
 * empty body.
 */
using UnityEngine;
using LuaInterface;

public class IflytekVoiceHelper : Singleton<IflytekVoiceHelper>
{
    /// <summary>
    /// Static, so the handlers are shared by all instances and stay set until the next VoiceStart
    /// replaces them.
    /// </summary>
    [DoNotToLua]
    public static LuaFunction m_voice_finish_handler = null;

    [DoNotToLua]
    public static LuaFunction m_volume_change_handler = null;


    public IflytekVoiceHelper()
    {
        
    }
    public static IflytekVoiceHelper GetInstance()
    {
        return Singleton<IflytekVoiceHelper>.GetInstance();
    }

    public void VoiceSetPath()
    {
    }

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

    public bool VoiceCancel()
    {
        return true;
    }


    [DoNotToLua]
    public void OnVoiceFinish(string s_result)
    {
        if (m_voice_finish_handler != null)
        {
            // Splits the result on '@'. A first part of "error" reports false. Otherwise at least
            // three parts are needed, and the second must be an integer: "text@3@extra" calls the
            // handler with (true, "text", 3, "extra").
            string[] is_finish = s_result.Split('@');
            if (is_finish[0].Equals("error"))
            {
                m_voice_finish_handler.Call(false, is_finish[0], 0, string.Empty);
            }
            else
            {
                m_voice_finish_handler.Call(true, is_finish[0], int.Parse(is_finish[1]), is_finish[2]);
            }
        }
    }

    [DoNotToLua]
    public void OnVolumeChange(int volume)
    {
        if (m_volume_change_handler != null)
        {
            m_volume_change_handler.Call(volume);
        }
    }
}

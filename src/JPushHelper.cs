/*
 * Gives callers a JPush-style push interface in which each public method forwards to a private
 * Jpush_ method of the same purpose. The private methods have empty bodies, so the calls do
 * nothing, and the registration ID lookup returns null.
 */
using UnityEngine;
using UILib;

public class JPushHelper : Singleton<JPushHelper>
{
    public static JPushHelper GetInstance()
    {
        return Singleton<JPushHelper>.GetInstance();
    }

    public static void Free()
    {
    }

    private void Jpush_Init()
    {
    }

    private void Jpush_Stop()
    {
    }

    private void Jpush_Resume()
    {
    }

    private string Jpush_GetRegistationID()
    {
        return null;
    }

    private void Jpush_SetTag(string mTag)
    {
    }

    private void Jpush_SetAlias(string mAlias)
    {
    }

    private void Jpush_SetPushTime(string m_days, string m_startTime, string m_endTime)
    {
    }

    //////////////////////////////////////////////////
    /// - 具体应用方法
    //////////////////////////////////////////////////

    public void InitJpush()
    {
        Jpush_Init();
    }

    public void StopJpush()
    {
        Jpush_Stop();
    }

    public void ResumeJpush()
    {
        Jpush_Resume();
    }

    public string GetJpushRegistationID()
    {
        string jpush_regid = Jpush_GetRegistationID();
        // A null ID is reported as the string "Not Found", which with the shown lookup is what
        // every call returns.
        if (jpush_regid != null)
        {
            return jpush_regid;
        }

        return "Not Found";
    }

    public void SetJpushTag(string mTag)
    {
        Jpush_SetTag(mTag);
    }

    public void SetJpushAlias(string mAlias)
    {
        Jpush_SetAlias(mAlias);
    }

    public void SetJpushPushTime(string m_days, string m_startTime, string m_endTime)
    {
        Jpush_SetPushTime(m_days, m_startTime, m_endTime);
    }
}

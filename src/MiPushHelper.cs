/*
 * Gives callers a MiPush-style push interface. Each public method, covering init, close, pause,
 * resume, and setting or clearing an alias or user account, forwards to a private MiPush_ method
 * of the same purpose. The private methods have empty bodies, so these calls do nothing.
 */
using UnityEngine;
using UILib;

public class MiPushHelper : Singleton<MiPushHelper>
{
    public static MiPushHelper GetInstance()
    {
        return Singleton<MiPushHelper>.GetInstance();
    }

    public static void Free()
    {
    }

    private void MiPush_Init()
    {
    }

    private void MiPush_Close()
    {
    }

    private void MiPush_Pause()
    {
    }

    private void MiPush_Resume()
    {
    }

    private void MiPush_SetAlias(string alias)
    {
    }

    private void MiPush_UnSetAlias(string alias)
    {
    }

    private void MiPush_SetUserAccount(string userAccount)
    {
    }

    private void MiPush_UnSetUserAccount(string userAccount)
    {
    }

    private string MiPush_GetRegID()
    {
        return null;
    }

    //////////////////////////////////////////////////
    /// - 具体应用方法
    //////////////////////////////////////////////////

    public void InitMiPush()
    {
        MiPush_Init();
    }

    public void CloseMiPush()
    {
        MiPush_Close();
    }

	public void PauseMiPush()
	{
		MiPush_Pause();
	}
	
	public void ResumeMiPush()
    {
        MiPush_Resume();
    }
	
    public void SetMiPushAlias(string alias)
    {
        MiPush_SetAlias(alias);
    }

	public void UnSetMiPushAlias(string alias)
	{
		MiPush_UnSetAlias(alias);
	}

    public void SetMiPushUserAccount(string userAccount)
    {
        MiPush_SetUserAccount(userAccount);
    }

	public void UnSetMiPushUserAccount(string userAccount)
	{
		MiPush_UnSetUserAccount(userAccount);
	}
	
	public string GetMiPushRegID()
    {
        string regid = MiPush_GetRegID();
        // A null registration ID is reported as "Not Found". MiPush_GetRegID returns null, so
        // every call gets that string.
        if (regid != null)
        {
            return regid;
        }

        return "Not Found";
    }
	

}

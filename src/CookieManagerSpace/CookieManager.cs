/*
 * Wraps a CookieHandler that is set up with the Lua state pointer and passes cookie creation,
 * writing and path lookup on to it. The two static accessors cache the singleton instance in the
 * same field. The Lua state is read during static initialization, so the script manager must
 * already hold it when the class is first used.
 */
using System;
using UnityEngine.Networking;

namespace CookieManagerSpace
{
    public class CookieManager : Singleton<CookieManager> {
        private static CookieManager s_cookie_manager = null;
        private CookieHandler m_cookie_handler;
        public static IntPtr m_state = LuaScriptMgr.Instance.lua.L;
        public CookieManager()
		{
            m_cookie_handler = new CookieHandler();
            m_cookie_handler.Init(m_state);
		}

		/// <summary>
		/// Behaves the same as sharedCookieManager; both fill the same cached field.
		/// </summary>
		public static CookieManager GetInstance() {
            if (s_cookie_manager == null) {
                s_cookie_manager = Singleton<CookieManager>.GetInstance();
            }

            return s_cookie_manager;
        }

        ~CookieManager()
        {
			
		}
        
        public static CookieManager sharedCookieManager() {
            if (s_cookie_manager == null) {
                s_cookie_manager = Singleton<CookieManager>.GetInstance();
            }

            return s_cookie_manager;
        }	

        public bool CreateCookie(string cookie_name, string ext_path)
        {
            // The ref arguments point at this method's own parameter copies, so any change the
            // handler makes never reaches the caller.
            return m_cookie_handler.CreateCookie(ref cookie_name, ref ext_path);
        }

        public void WriteAllCookie(string ext_path)
        {
            m_cookie_handler.WriteCookieAll(ref ext_path);
        }

        public void WriteSingleCookie(string file_name, string table_list, string ext_path)
        {
            m_cookie_handler.WriteCookie(file_name, table_list, ext_path);
        }		

        public string GetCookiePath()
        {
            return m_cookie_handler.GetCookiePath();
        }
    }
}

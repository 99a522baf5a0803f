/*
 * Constants for cookie files: header markers, version, variable name, common file name, directory
 * paths and checksum seed. Both header markers hold the same value. The fields are static rather
 * than const, so they can be reassigned.
 */
namespace CookieManagerSpace
{
    public struct Define 
    {
		//windows系统cookie头标记
		public static int WINCLIENT_COOKIE_FILE = 0x434F4F4B;
		//空格+windows系统cookie头标记(兼容某些win7电脑)
		public static int SWINCLIENT_COOKIE_FILE = 0x434F4F4B;
		//cookie版本
		public static int COOKIE_FILE_VERSION = 1;
		//cookie文件变量名
		public static string COOKIE_VAR = "Cookies";
		//全局cookie文件名
		public static string COOKIE_COMMON = "common";	
		//全局cookie文件
		public static string COMMON_COOKIE_FILE = "common.cfg";
		//cookie文件路径（相对，除去引用的外部路径）
		public static string COOKIE_FILE_PATH = "./cookies/";
		//cookie文件位置
		public static string COOKIE_FILE = "/cookies/";
		//cookie校验种子
		public static uint CFGFILE_SEED = 2093059;
    }
}

-- Platform settings (ClientInfo.ReadPlatformConfig). The update server is the stand-in on this
-- machine: its port is the setting STANDIN_SERVER_PORT (the stand-in server reads the same one).
local host = "http://127.0.0.1:" .. (os.getenv("STANDIN_SERVER_PORT") or "8765")

PlatformTable = {
	common = {
		login_mode = 0,
		ditch_name = "dev",
		sdk_version = "1.0.0",
		config_url = host .. "/control/mobile_config.php",
		config_url2 = host .. "/control/mobile_config.php",
		plat_url = host .. "/",
		plat_url_device_static = host .. "/control/device_static.php",
		skip_update = 0,
		scene_res_download = 1,
		play_res_download = 1,
	},
}

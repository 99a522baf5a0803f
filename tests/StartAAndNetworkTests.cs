// Start A, update flow, downloads, HTTP queue, level packs, packets, config and logs, on the
// fixture's start A and the stand-in server, plus the rules they rest on (update errors, retries,
// config reply parsing, field packing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class StartAAndNetworkTests
{
	readonly Starts B;
	readonly StandInServer m_Server;

	public StartAAndNetworkTests(Starts b)
	{
		B = b;
		m_Server = b.Server;
	}

	static LuaState Lua { get { return LuaScriptMgr.Instance.lua; } }

	// Runs frames (xClientProxy ticks the managers) until done() or 20 s.
	bool Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(20);
		while (!done())
		{
			if (DateTime.Now > end) return false;
			B.Frames(1);
			Thread.Sleep(5);
		}
		return true;
	}

	List<string> m_Log = new List<string>();

	void OnLog(string text, string trace, LogType type) { m_Log.Add(text); }

	// ---------------- start A in the fixture's scene ----------------

	[Fact]
	public void Job1_StartATicksEachFramePausesResumesAndRunsTheTimedUnload()
	{
		// MainStart put xClientProxy on the Main Camera. Its Update calls LuaScriptMgr.Update, which
		// calls the Lua update that StartLua set: main.lua's, here counting the frames.
		Assert.NotNull(Camera.main.GetComponent<xClientProxy>());
		B.Lua("job1_ticks, job1_update = 0, update function update(dt) job1_ticks = job1_ticks + 1 job1_update(dt) end");
		LuaScriptMgr.Instance.SetLuaUpdateFun("update");
		Func<long> ticks = () => Convert.ToInt64(Lua["job1_ticks"]);
		HttpRequestResult got = null;
		try
		{
			B.Frames(5);
			Assert.Equal(5L, ticks());
			// A tap on the loading panel's clear-cache text pauses the client (xClientProxy.Pause) while
			// its dialog asks. Paused, no manager ticks: neither Lua's update nor an HTTP answer's
			// callback (HttpAccessor.OnUpdate).
			GameObject ui = GameObject.Find("UpdateLoadUI").transform.GetChild(0).gameObject;
			B.Tap(ui.transform.Find("clearCacheTxt").gameObject);
			long paused = ticks();
			Singleton<HttpAccessor>.Instance.StartRequestGetEx(m_Server.Url + "/echo", r => got = r, 3000, 1, null);
			for (int i = 0; i < 20; i++) { B.Frames(1); Thread.Sleep(10); }
			Assert.Equal(paused, ticks());
			Assert.Null(got);
			// Either answer resumes it: here the cancel button.
			B.Tap(ui.transform.Find("confirmPanel/cancelBtn").gameObject);
			Assert.False(ui.transform.Find("confirmPanel").gameObject.activeSelf);
			Assert.True(Until(() => got != null));
			Assert.True(ticks() > paused);
		}
		finally
		{
			xClientProxy.Resume();
			B.Lua("update = job1_update");
			LuaScriptMgr.Instance.SetLuaUpdateFun("update");
		}

		// The timed unload: a request (CommonProxy's UnloadUnusedAssetsFun) waits for the GC delay, then
		// runs once (UnloadUnusedAssets and GC), which clears the weight the requests added up.
		double delay = xClientProxy.mGCDelayTime;
		Application.logMessageReceived += OnLog;
		try
		{
			CommonProxy.UnloadUnusedAssetsFun(7);
			B.Frames(3);
			Assert.DoesNotContain(m_Log, l => l.Contains("do UnloadUnusedAssets and GC"));
			xClientProxy.mGCDelayTime = 0;
			B.Frames(3);
			CommonProxy.UnloadUnusedAssetsFun(1);
			B.Frames(3);
		}
		finally
		{
			xClientProxy.mGCDelayTime = delay;
			Application.logMessageReceived -= OnLog;
		}
		string[] unloads = m_Log.Where(l => l.Contains("do UnloadUnusedAssets and GC")).ToArray();
		Assert.Equal(2, unloads.Length);
		Assert.Contains("mNeedUnloadUnusedAssetsWeight = 1,", unloads[1]);
	}

	[Fact]
	public void Job2_UpdateFlowDownloadedTheChangedFileAndRanMainLua()
	{
		// The fixture's start A began on a fresh writable folder and ran the update flow up to main.lua.
		Assert.True(Singleton<UpdateControllerEx>.Instance.isUpdateFinish);
		Assert.Equal(true, Lua["game_started"]);
		// The changed file is written under the writable path with the server's bytes, and recorded.
		byte[] served = File.ReadAllBytes(Path.Combine(m_Server.Data, "res", "misc", "notice.txt"));
		Assert.Equal(served, File.ReadAllBytes(Path.Combine(B.Persistent, "misc", "notice.txt")));
		string db = File.ReadAllText(Path.Combine(B.Persistent, "version", "res_db.json"));
		Assert.Contains(Util.MD5Buffer(served), db);
		Assert.Contains("\"local_version\":2", db);
		Assert.True(Until(() => !File.Exists(Path.Combine(B.Persistent, "pack", "rawpack", "tmp_download.json"))));
	}

	// ---------------- start A as a subprocess: update flows the fixture's start cannot take ----------------

	[Fact]
	public void Rule_ServerDownReachesErrorState()
	{
		string output = StandInServer.RunPlayer("MainStart", StandInServer.FreePort(), StandInServer.TempDir("down"), 2000);
		Assert.Contains("Enter State: UpdateError", output);
		Assert.DoesNotContain("Enter State: UpdateFinish", output);
		Assert.DoesNotContain("[main.lua] start", output);
	}

	// On mobile data the update flow stops at the loading panel's dialog before downloading.
	[Fact]
	public void Job18_OnMobileDataTheUpdateFlowAsksBeforeDownloading()
	{
		string persistent = StandInServer.TempDir("mobile");
		string output = StandInServer.RunPlayer("MainStart", m_Server.Port, persistent, 3000, network: "ReachableViaCarrierDataNetwork");
		Assert.Contains("Available system space", output);
		Assert.DoesNotContain("Enter State: FileDownload", output);
		Assert.DoesNotContain("Enter State: UpdateError", output);
		Assert.False(File.Exists(Path.Combine(persistent, "misc", "notice.txt")));
	}

	[Fact]
	public void Rule_Md5MismatchStopsTheUpdateAndWritesNothing()
	{
		using (var bad = new StandInServer(d => File.WriteAllText(Path.Combine(d, "update.json"),
			"{\"remote_version\":3,\"diff\":[\"/misc/notice.txt\"],\"md5_override\":{\"/misc/notice.txt\":\"00000000000000000000000000000000\"}}")))
		{
			string persistent = StandInServer.TempDir("md5");
			string output = StandInServer.RunPlayer("MainStart", bad.Port, persistent, 8000);
			Assert.Contains("Enter State: UpdateError", output);
			Assert.False(File.Exists(Path.Combine(persistent, "misc", "notice.txt")));
		}
	}

	[Fact]
	public void Rule_NewDllWithDllUpdateOnAsksToRestart()
	{
		using (var srv = new StandInServer(d =>
		{
			Directory.CreateDirectory(Path.Combine(d, "res", "misc", "android"));
			File.WriteAllBytes(Path.Combine(d, "res", "misc", "android", "x3d.bytes"), new byte[] { 1, 2, 3, 4 });
			File.WriteAllText(Path.Combine(d, "update.json"),
				"{\"remote_version\":2,\"open_dllupdate\":1,\"diff\":[\"/misc/notice.txt\",\"/misc/android/x3d.bytes\"]}");
		}))
		{
			string persistent = StandInServer.TempDir("dll");
			string output = StandInServer.RunPlayer("MainStart", srv.Port, persistent, 3000);
			Assert.Contains("[KeyPath]UpdateFinish request for restart comfirm", output);
			Assert.DoesNotContain("[main.lua] start", output);
			Assert.True(File.Exists(Path.Combine(persistent, "misc", "android", "x3d.bytes.new")));
			Assert.Equal("{\"Replace\":true,\"Update\":false}", File.ReadAllText(Path.Combine(persistent, "dll_status.txt")));
		}
	}

	[Fact]
	public void Rule_DownloadedConfigTurnsOnTheLogAgentThisStartAndTheNext()
	{
		using (var srv = new StandInServer(d =>
		{
			Directory.CreateDirectory(Path.Combine(d, "res", "scriptspak"));
			File.WriteAllText(Path.Combine(d, "res", "scriptspak", "engineconfig.lua"), File.ReadAllText(Path.Combine(StandInServer.Root,
				"StreamingAssets", "scriptspak", "engineconfig.lua")).Replace("log_by_agent_write = 0", "log_by_agent_write = 1"));
			File.WriteAllText(Path.Combine(d, "update.json"), "{\"remote_version\":2,\"diff\":[\"/scriptspak/engineconfig.lua\"]}");
		}))
		{
			string persistent = StandInServer.TempDir("agent");
			string agentLog = Path.Combine(persistent, "log");
			// The first start reads the downloaded config at its reload after the update, the next one at its start.
			foreach (string marker in new[] { "[INFO] [keypath] xClientProxy startLua", "[INFO] [keypath] xClientProxy_FirstInit_end" })
			{
				string output = StandInServer.RunPlayer("MainStart", srv.Port, persistent, 3000);
				Assert.Contains("[main.lua] start", output);
				Assert.DoesNotContain("Unhandled exception", output);
				Assert.Contains(marker, File.ReadAllText(agentLog));
			}
		}
	}

	// ---------------- through the classes as the program joins them ----------------

	static void Remove(string path)
	{
		if (File.Exists(Util.GetWritablePath(path))) File.Delete(Util.GetWritablePath(path));
	}

	string Posted(string part)
	{
		// Every body kept for that path (the server names them <n>_<path>.txt), joined; null when none.
		string[] bodies = Directory.GetFiles(m_Server.Posted).Where(f => Path.GetFileName(f).Contains(part)).Select(File.ReadAllText).ToArray();
		return bodies.Length > 0 ? string.Join("\n", bodies) : null;
	}

	[Fact]
	public void Job3_DownloadManagerChecksMd5AndWritesFile()
	{
		byte[] served = File.ReadAllBytes(Path.Combine(m_Server.Data, "res", "pack", "level_2.zip"));
		Remove("/pack/level_2.zip");

		DiffFileList Single(string md5)
		{
			var l = new DiffFileList();
			l.list["/pack/level_2.zip"] = new DataInfo { md5 = md5, version = 2, size = served.Length, priority = 1 };
			l.size = served.Length;
			return l;
		}

		// A wrong MD5: the batch fails with MD5_NOT_MATCH and nothing is written.
		DownloadResult bad = DownloadResult.UNHANDLE;
		Singleton<DownloadManager>.Instance.AddBatchDownload(Single("0123456789abcdef0123456789abcdef"), (r, f) => bad = r);
		Assert.True(Until(() => bad != DownloadResult.UNHANDLE));
		Assert.Equal(DownloadResult.MD5_NOT_MATCH, bad);
		Assert.False(File.Exists(Util.GetWritablePath("/pack/level_2.zip")));

		DownloadResult good = DownloadResult.UNHANDLE;
		Singleton<DownloadManager>.Instance.AddBatchDownload(Single(Util.MD5Buffer(served)), (r, f) => good = r);
		Assert.True(Until(() => good != DownloadResult.UNHANDLE));
		Assert.Equal(DownloadResult.SUCCESS, good);
		Assert.Equal(served, File.ReadAllBytes(Util.GetWritablePath("/pack/level_2.zip")));
	}

	[Fact]
	public void Job4_HttpManagerUploadFileAndNoticePushFromLua()
	{
		string upload = Util.GetWritablePath("upload_test.txt");
		File.WriteAllText(upload, "uploaded by HttpManager");
		Lua["SERVER"] = m_Server.Url;
		Lua["UPLOAD_FILE"] = upload;
		Lua["NO_SERVER"] = "http://127.0.0.1:" + StandInServer.FreePort();
		Application.logMessageReceived += OnLog;
		try
		{
			Lua.DoString(@"
			http_get, http_post, http_upload, upload_file, upload_failed = nil, nil, nil, nil, nil
			local g = HttpManager.New()
			g:SetConnectTimeOut(10)
			g:SetUrl(SERVER .. '/echo')
			g:SetParams('gzip', '1')
			g:SetParams('a', 'b')
			g:SetCallBackFunc(function(code, text) http_get = code .. ':' .. text end)
			g:AsyncHttpRequest()
			local p = HttpManager.New()
			p:SetConnectTimeOut(10)
			p:SetUrl(SERVER .. '/report/lua')
			p:SetIsPost(true)
			p:SetParams('msg', 'posted from lua')
			p:SetCallBackFunc(function(code, text) http_post = code .. ':' .. text end)
			p:AsyncHttpRequest()
			local u = HttpManager.New()
			u:SetConnectTimeOut(10)
			u:SetUrl(SERVER .. '/upload')
			u:SetUpLoadPath('file', UPLOAD_FILE)
			u:SetContentType('text/plain')
			u:SetCallBackFunc(function(code, text) http_upload = code .. ':' .. text end)
			u:StartToUploadFile()
			local d = HttpManager.New()
			d:SetConnectTimeOut(10)
			d:SetUrl(NO_SERVER .. '/upload')
			d:SetUpLoadPath('file', UPLOAD_FILE)
			d:SetContentType('text/plain')
			d:SetCallBackFunc(function(code, text) upload_failed = code end)
			d:StartToUploadFile()
			local f = UploadFile.New()
			f:SetParams('user', 'tester')
			f:SetUploadFileParam('head', 'upload_test.txt', 'text/plain')
			f:StartUploadFile(PlatformTable.common.plat_url .. 'upload/head', UPLOAD_FILE, function(ok) upload_file = ok end)
			f:StartUploadFile(PlatformTable.common.plat_url .. 'upload/head', UPLOAD_FILE, function(ok) upload_file2 = ok end)
			NoticePush.New():scheduleNotification(1, 10, 'title', 'content', 0)
			", "job4");
		}
		finally
		{
			Application.logMessageReceived -= OnLog;
		}
		Assert.True(Until(() => Lua["http_get"] != null && Lua["http_post"] != null && Lua["http_upload"] != null && Lua["upload_file"] != null && Lua["upload_file2"] != null
			&& Lua["upload_failed"] != null));
		Assert.StartsWith("1:echo:", (string)Lua["http_get"]);
		Assert.Contains("a=b", (string)Lua["http_get"]);
		Assert.Equal("1:ok", (string)Lua["http_post"]);
		Assert.Contains("posted+from+lua", Posted("_report_lua.txt"));
		Assert.Contains("uploaded by HttpManager", Posted("_upload.txt"));
		// The server's reply, not the file, comes back to the upload's callback.
		Assert.Equal("1:ok", (string)Lua["http_upload"]);
		// An upload that gets no answer tells its callback so.
		Assert.Equal(-1, Convert.ToInt32(Lua["upload_failed"]));
		Assert.Equal(true, Lua["upload_file"]);
		Assert.Contains("name=\"user\"", Posted("_upload_head.txt"));
		Assert.Contains("uploaded by HttpManager", Posted("_upload_head.txt"));
		Assert.Contains(m_Log, l => l.Contains("scheduleNotification(1, 10, title, content, 0)"));

		// Cookies: a Lua table kept in a file by CookieManager and read back.
		Lua.DoString(@"
			local cm = CookieManagerSpace.CookieManager.GetInstance()
			cm:CreateCookie('job4_cookie', 'job4')
			job4_cookie.sid = 'abc'
			cm:WriteAllCookie('job4')
			job4_cookie = nil
			cm:CreateCookie('job4_cookie', 'job4')
		", "job4 cookie");
		Assert.Equal("abc", (string)Lua["job4_cookie.sid"]);
	}

	[Fact]
	public void Rule_HttpAccessorRetriesThenReportsTheError()
	{
		HttpRequestResult got = null;
		Singleton<HttpAccessor>.Instance.StartRequestGetEx(m_Server.Url + "/status/500", r => got = r, 3000, 2, null);
		Assert.True(Until(() => got != null));
		Assert.Equal(500, (int)got.Status);
		Assert.False(string.IsNullOrEmpty(got.Error));
		Assert.Equal(2, m_Server.Output.Split('\n').Count(l => l.Contains("GET /status/500")));
	}

	[Fact]
	public void Job5_LevelPackFromLuaIsListedDownloadedCheckedAndUnzipped()
	{
		// The pack's files are checked against the remote file list the update flow downloaded.
		Remove("/level2/readme.txt");
		Lua.DoString(@"
			pack_done, pack_error = nil, nil
			local mgr = LevelZipManager.GetInstance()
			mgr:GetAvailableZip(function(content, ok)
				local url, md5 = content:match('""url"":""([^""]+)"",""md5"":""(%x+)""')
				if not ok or not url then pack_error = 'list: ' .. tostring(content) return end
				mgr:DownloadLevelZip(url, md5, function(id, path, size, success)
					if not success then pack_error = 'download ' .. path return end
					mgr:ExtractZip({ path }, function(unzipped) pack_done = unzipped end)
				end)
			end)
		", "job5");
		Assert.True(Until(() => Lua["pack_done"] != null || Lua["pack_error"] != null), "no callback");
		Assert.Null(Lua["pack_error"]);
		Assert.Equal(true, Lua["pack_done"]);
		Assert.Equal("Level 2 pack: unzipped by ZipLoader.\n", File.ReadAllText(Util.GetWritablePath("/level2/readme.txt")));
	}

	[Fact]
	public void Job6_ProtocalPacketsGoOverTheSocketAndBackToLua()
	{
		Lua["SOCKET_PORT"] = m_Server.SocketPort;
		Lua.DoString(@"
			function OnNetRecv(msgType, netId)
				local fields, n = Protocal.ReadFmt('iIhHcClLfds8')
				net_fields = { msgType, n, fields[0], fields[1], fields[2], fields[3], fields[4], fields[5],
					tostring(fields[6]), tostring(fields[7]), fields[8], fields[9], fields[10] }
			end
			function net_send()
				net_fields = nil
				Protocal.WriteBegin(4242)
				Protocal.WriteFmt('iIhHcClLfds8', -5, 7, -300, 60000, -3, 200, -123456789012, 123456789012, 1.5, 2.25, 'hello')
				Protocal.Send(net_id)
			end
			local net = NetManager.GetInstance()
			net:OnInit()
			net:Start()
			net_id = net:Connect(16777343, SOCKET_PORT, 3000)   -- 127.0.0.1
			net_send()
		", "job6");
		// xClientProxy.StartLua registered main.lua's OnNetRecv; the test's one takes its place.
		ProtocalAnalyze.RegisterRecvCallback();
		Assert.True(Convert.ToDouble(Lua["net_id"]) > 0);
		// A host name is looked up before the connect.
		Assert.True(Convert.ToDouble(Lua.DoString("return NetManager.GetInstance():ConnectAsyn('localhost', SOCKET_PORT, 3000)", "job6 name")[0]) > 0);
		var sent = new object[] { 4242.0, 11.0, -5.0, 7.0, -300.0, 60000.0, -3.0, 200.0, "-123456789012", "123456789012", 1.5, 2.25, "hello" };
		Func<object[]> got = () => ((LuaTable)Lua["net_fields"]).ToArray().Select(o => o is long l ? (object)(double)l : o is int i ? (double)i : o).ToArray();
		Assert.True(Until(() => Lua["net_fields"] != null));
		Assert.Equal(sent, got());

		// With encoding on (commonlib's xxtea) the packet goes out encoded, and its echo is decoded.
		try
		{
			Lua.DoString("Protocal.StartEncode() net_send()", "job6 encoded");
			Assert.True(Until(() => Lua["net_fields"] != null));
		}
		finally
		{
			Protocal.StopEncode();
		}
		Assert.Equal(sent, got());
		Assert.Contains("socket packet of 60 bytes", m_Server.Output);   // 54 bytes plain

		// HeartbeatThread sends its first beat at once (then every 8 s); the echo comes back to Lua.
		Lua.DoString("net_fields = nil HeartbeatThread.GetInstance():Run(8100, net_id)", "job6 heartbeat");
		Assert.True(Until(() => Lua["net_fields"] != null));
		Assert.Equal(8100L, Convert.ToInt64(((LuaTable)Lua["net_fields"]).ToArray()[0]));
		Assert.True(Singleton<HeartbeatThread>.Instance.GetHBThreadState());
		Singleton<HeartbeatThread>.Instance.Stop();
		Singleton<NetManager>.Instance.Disconnect((uint)Convert.ToInt64(Lua["net_id"]));
	}

	[Fact]
	public void Rule_ProtocalFieldsRoundTripIncludingAFile()
	{
		string attach = "protocal_attach.bin";
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, attach), new byte[] { 1, 2, 3, 4, 5 });
		Protocal.SetFileSavePath(Util.GetWritablePath("recv"));
		Protocal.WriteBegin(77);
		Protocal.WriteFmt("iFs4H", 9, attach, "abc", 65535);
		Array.Copy(Protocal.g_write_msg, Protocal.g_read_msg, Protocal.g_cur_write_length);
		Protocal.g_read_msg_length = 4;
		object[] r = Protocal.ReadFmt("iFs4H");
		Assert.Equal(9, r[0]);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(Path.Combine(Util.GetWritablePath("recv"), (string)r[1])));
		Assert.Equal("abc", r[2]);
		Assert.Equal((ushort)65535, r[3]);
		// A string longer than its field leaves the field blank and the fields after it in place,
		// from both of Lua's writers.
		Protocal.WriteBegin(78);
		Lua.DoString("Protocal.WriteFmt('s2H', 'abc', 7) Protocal.WriteFMT('s2H', 'abc', 8)", "too long");
		Array.Copy(Protocal.g_write_msg, Protocal.g_read_msg, Protocal.g_cur_write_length);
		Protocal.g_read_msg_length = 4;
		r = Protocal.ReadFmt("s2Hs2H");
		Assert.Equal((ushort)7, r[1]);
		Assert.Equal((ushort)8, r[3]);
	}

	[Fact]
	public void Job7_ClientInfoReadsPlatformAndEngineConfigAndCommonProxyIsFilled()
	{
		// Read by xClientProxy.Awake (platform.lua gives the stand-in server's port).
		Assert.Equal(m_Server.Url + "/control/mobile_config.php", ClientInfo.ConfigUrl);
		Assert.Equal("dev", ClientInfo.DitchName);
		Assert.True(Singleton<ResService>.Instance.BCheckMd5);
		Assert.Equal(30, Singleton<ResService>.Instance.ResDownloadTimeoutSecond);
		Assert.Equal(Util.GetWritablePath("a/b.txt"), CommonProxy.GetWritablePath("a/b.txt"));
		Assert.Equal("/assetbundle/android/ui/x.unity3d", CommonProxy.GetAssetPath("ui/x.unity3d"));
	}

	[Fact]
	public void Job8_QLogWritesItsFileAndStatHelperPostsErrorReports()
	{
		QLog.m_out_to_file = true;
		QLog.Log("job8 marker {0}", 42);
		QLog.LogError("job8 error line");
		StatHelper.m_upload_lua_error = true;
		StatHelper.Instance().upLoadError("lua", "job8_reported_error");
		Assert.True(Until(() => (Posted("_report_error.txt") ?? "").Contains("job8_reported_error")));
		string log = Directory.GetFiles(Application.persistentDataPath, "*.log").Select(f => { using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return new StreamReader(s).ReadToEnd(); }).FirstOrDefault(t => t.Contains("job8 marker 42"));
		Assert.NotNull(log);

		// With out_log_to_server, log lines go by UDP to the log server (the stand-in's socket port).
		RemoteLog.Instance.Start("127.0.0.1", m_Server.SocketPort);
		QLog.m_out_to_log_server = true;
		QLog.Log("job8 remote line");
		QLog.m_out_to_log_server = false;
		RemoteLog.Instance.Stop();
		Assert.True(Until(() => (Posted("remote_log.txt") ?? "").Contains("job8 remote line")));

		// Effect timings: FxManager times the clones of an effect named in misc/android/effect.txt (the
		// platform's folder, CommonProxy.GetOsType), and CollectEffectDataManager posts them.
		Lua["SERVER"] = m_Server.Url;
		Lua.DoString("FxManager.GetInstance():SendEffectInitMessage(SERVER .. '/report/effect', 'fx_test')", "job8");
		Assert.True(Until(() => (Posted("_report_effect.txt") ?? "").Contains("fx_test")));

		// PerformanceModule writes its memory figures to the performance log.
		StatManager.PerformanceModule.mem_static_flag = true;
		StatManager.PerformanceModule.Instance.PrintLog(true);
		string perf = Path.Combine(Application.persistentDataPath, QLog.PerformanceLogFileName);
		Assert.True(Until(() => File.Exists(perf) && ReadShared(perf).Contains("memory_monitor")));
	}

	static string ReadShared(string f)
	{
		using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return new StreamReader(s).ReadToEnd();
	}

	[Fact]
	public void ConfigReplyIsSplitIntoItsJsonAndLuaParts()
	{
		string reply = m_Server.Get("/control/mobile_config.php");
		string json = HTTPParser.ParseVelnoliaJson(reply);
		string lua = HTTPParser.ParseVelnoliaLua(reply);
		LitJson.JsonData jd = LitJson.JsonMapper.ToObject(json);
		Assert.Equal(0, (int)jd["status"]);
		DiffFileList diff = LitJson.JsonMapper.ToObject<DiffFileList>(jd["diff_file_list"].ToJson());
		Assert.True(diff.list.ContainsKey("/misc/notice.txt"));
		Assert.StartsWith("MobileTable = {", lua.Trim());
		Assert.Throws<ArgumentOutOfRangeException>(() => HTTPParser.ParseVelnoliaJson("no markers"));
	}
}

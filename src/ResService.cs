// Resource service: version DB, remote file list, where a resource is read from, and the download queue.
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// Tracks which resource files exist in the writable download folder and in the read-only package,
/// decides for each path whether a newer copy must be fetched, and runs a prioritized download
/// queue. A JSON version DB records versions, levels and the md5 of each downloaded file. A remote
/// list read from disk gives the md5, version, size, priority and level of each server file. A path
/// resolves to the writable copy first, then the package copy, and that answer is cached until it
/// is invalidated. Requests wait in priority buckets, Update feeds them to the downloader threads,
/// failures are retried, and callbacks run from Update; m_lock guards all in-memory state and
/// m_save_lock orders the DB file writes.
/// </summary>
public static class EResLocalLevel
{
    // ResLocalLevel of a full package: nothing is downloaded while playing.
    public const int FullDownloadMode = 9999;
}

// The DB (versions, levels, md5 of each downloaded file) is <writable>/version/res_db.json; the remote list is
// /version/remote/<os>_remote_file.json; downloads run on WWWDownloader2's threads.
public class ResService : Singleton<ResService>
{
    // Read with `ref` by ClientInfo, so these are fields.
    public bool BResReadOutSide = false;
    public bool BCheckMd5 = true;
    public int ResDownloadTimeoutSecond = 120;
    /// <summary>
    /// When true, setters do not write the DB and Update's one-second flush is skipped. The file is
    /// then written only by an explicit SaveDb, StopDownloadOrWriteFile, Reset or OnDestroy.
    /// </summary>
    public bool BOpenDatabaseWithSyncOff = false;

    // Files still to fetch for the level download (TerrainHelper clears it).
    public DiffFileList remainFileList;

    /// <summary>
    /// Relative path, resolved against the writable folder by Util.GetWritablePath.
    /// </summary>
    public const string DbFile = "version/res_db.json";
    /// <summary>
    /// A failed or timed-out file is queued again while its RetryTime is below this. Starting from
    /// 0, that gives two re-queues and three attempts in all.
    /// </summary>
    public const int MaxRetry = 2;

    /// <summary>
    /// DB record of one downloaded file. UpdateRes stores the md5 lowercased, and the checks
    /// compare it case-insensitively.
    /// </summary>
    private class ResEntry
    {
        public int version;
        public string md5;
    }

    /// <summary>
    /// LitJson maps these public field names to the JSON keys on disk, so renaming a field loses
    /// its stored value on the next load. first_enter defaults to true, so a missing DB reports a
    /// first entry.
    /// </summary>
    private class ResDb
    {
        public bool first_enter = true;
        public int local_version;
        public int local_level;
        public int origin_version;
        public int origin_level;
        public int remote_version;
        public int remote_level;
        public int temp_version = -1;
        /// <summary>
        /// If the JSON sets files to null, LoadDb replaces it with an empty map, so no other method
        /// has to check for null.
        /// </summary>
        public Dictionary<string, ResEntry> files = new Dictionary<string, ResEntry>();
    }

    /// <summary>
    /// Starts with an empty md5 and zero numbers, so an item with missing fields or a non-object
    /// value still gives an entry at level 0, version 0.
    /// </summary>
    private class RemoteEntry
    {
        public string md5 = string.Empty;
        public int version;
        public int size;
        public int priority;
        public int level;
    }

    private readonly object m_lock = new object();
    /// <summary>
    /// Separate from m_lock, so SaveDb can take its snapshot under m_lock and do the slow file
    /// write without blocking lookups.
    /// </summary>
    private readonly object m_save_lock = new object();
    private ResDb m_db;
    /// <summary>
    /// SaveDb clears this flag when it takes its snapshot, so a change made while the file is being
    /// written marks the DB dirty again and is saved next time.
    /// </summary>
    private bool m_db_dirty;
    private float m_last_save_time;
    private Dictionary<string, RemoteEntry> m_remote = new Dictionary<string, RemoteEntry>();
    /// <summary>
    /// Maps a normalized path to where it was found. RESOURCE_NOT_FOUND is never stored, so a
    /// missing file is probed on disk again on every lookup.
    /// </summary>
    private readonly Dictionary<string, LocalResourceStatus> m_status_cache = new Dictionary<string, LocalResourceStatus>();

    // Download queue: waiting requests by priority, then the downloader's threads.
    private WWWDownloader2 m_downloader;
    private bool m_downloader_started;
    /// <summary>
    /// SortedDictionary enumerates its keys in ascending order, so the lowest priority number is
    /// dequeued first; within one bucket the order is first-in, first-out.
    /// </summary>
    private readonly SortedDictionary<int, Queue<DownResInfo>> m_pending = new SortedDictionary<int, Queue<DownResInfo>>();
    /// <summary>
    /// Total entries across all buckets, kept in step by Enqueue, DequeuePending, the retry path
    /// and StopDownloadOrWriteFile.
    /// </summary>
    private int m_pending_count;
    /// <summary>
    /// A key is here from its first request until its final result arrives, retries included. Its
    /// presence merges duplicate requests into one download with several callbacks.
    /// </summary>
    private readonly Dictionary<string, List<DownloadManager.DownloadFileCompleteCallback>> m_waiting =
        new Dictionary<string, List<DownloadManager.DownloadFileCompleteCallback>>();
    /// <summary>
    /// Sum of Size over every completed result, failures included; GetDownloadingSize subtracts it
    /// from the downloader's byte count.
    /// </summary>
    private long m_finished_bytes;

    public ResService()
    {
        // The remote list is not loaded here. Until ReloadRemoteVersionJson runs (Reset calls it),
        // every remote-based check sees an empty list.
        LoadDb();
    }

    #region version DB

    private void LoadDb()
    {
        lock (m_lock)
        {
            // Cleared first so that a missing file or a failed parse falls through to a fresh
            // ResDb.
            m_db = null;
            string path = Util.GetWritablePath(DbFile);
            try
            {
                if (File.Exists(path))
                    m_db = JsonMapper.ToObject<ResDb>(File.ReadAllText(path));
            }
            catch (Exception e)
            {
                QLog.LogWarning("ResService: version DB unreadable, starting afresh: {0}", e.Message);
            }
            if (m_db == null)
                m_db = new ResDb();
            if (m_db.files == null)
                m_db.files = new Dictionary<string, ResEntry>();
            // A freshly built DB is not marked dirty, so nothing is written until some value
            // changes.
            m_db_dirty = false;
        }
    }

    public void SaveDb()
    {
        string text;
        lock (m_lock)
        {
            if (!m_db_dirty)
                return;
            // The snapshot is serialized under m_lock so it is consistent; the file I/O happens
            // after the lock is released.
            text = JsonMapper.ToJson(m_db);
            m_db_dirty = false;
        }
        lock (m_save_lock)
        {
            try
            {
                string path = Util.GetWritablePath(DbFile);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The text goes to a side file first and is then copied over the real one, so a
                // failure during WriteAllText leaves the previous DB untouched.
                string tmp = path + ".tmp";
                File.WriteAllText(tmp, text);
                File.Copy(tmp, path, true);
                File.Delete(tmp);
            }
            catch (Exception e)
            {
                QLog.LogWarning("ResService: version DB not saved: {0}", e.Message);
            }
        }
    }

    private int GetInt(Func<ResDb, int> get)
    {
        lock (m_lock) { return get(m_db); }
    }

    /// <summary>
    /// Every setter marks the DB dirty and, unless sync is off, writes the whole file at once, so
    /// each call may cost a disk write.
    /// </summary>
    private void SetInt(Action<ResDb> set)
    {
        lock (m_lock) { set(m_db); m_db_dirty = true; }
        SaveIfSync();
    }

    private void SaveIfSync()
    {
        if (!BOpenDatabaseWithSyncOff)
            SaveDb();
    }

    public bool CheckFirstEnterGame() { return m_db.first_enter; }
    public void SetFirstEnterGameFlag(bool flag) { SetInt(db => db.first_enter = flag); }

    public int GetLocalVersion() { return GetInt(db => db.local_version); }
    public void SetLocalVersion(int v) { SetInt(db => db.local_version = v); }
    public int GetLocalLevel() { return GetInt(db => db.local_level); }
    public void SetLocalLevel(int v) { SetInt(db => db.local_level = v); }
    public int GetOriginVersion() { return GetInt(db => db.origin_version); }
    public void SetOriginVersion(int v) { SetInt(db => db.origin_version = v); }
    public int GetOriginLevel() { return GetInt(db => db.origin_level); }
    public void SetOriginLevel(int v) { SetInt(db => db.origin_level = v); }
    public int GetRemoteVersion() { return GetInt(db => db.remote_version); }
    public void SetRemoteVersion(int v) { SetInt(db => db.remote_version = v); }
    public int GetRemoteLevel() { return GetInt(db => db.remote_level); }
    public void SetRemoteLevel(int v) { SetInt(db => db.remote_level = v); }
    // Remote version that tmp_download.json belongs to (-1: none). Set from the writer thread.
    public int GetTempVersion() { return GetInt(db => db.temp_version); }
    /// <summary>
    /// SetTempVersion goes through SetInt, so the write happens on the calling thread.
    /// </summary>
    public void SetTempVersion(int v) { SetInt(db => db.temp_version = v); }

    // Records a file now present in the download folder (downloader threads and ZipLoader call this).
    public void UpdateRes(string path, int version, string md5)
    {
        string key = Key(path);
        lock (m_lock)
        {
            // Replaces any earlier record for this path. A null md5 is stored as an empty string.
            m_db.files[key] = new ResEntry { version = version, md5 = md5 == null ? string.Empty : md5.ToLower() };
            // Drops the cached location so the next lookup finds the new writable copy instead of
            // an older package answer.
            m_status_cache.Remove(key);
            // Only marks the DB dirty. The file is written later by Update's flush or by an
            // explicit SaveDb.
            m_db_dirty = true;
        }
    }

    public List<string> GetLocalFileList()
    {
        lock (m_lock)
        {
            // Returns a copy, so callers can iterate it while downloader threads add entries.
            return new List<string>(m_db.files.Keys);
        }
    }

    #endregion

    #region remote file list

    public static string RemoteFileKey
    {
        // Read through ReadFileWithVersion, so a downloaded copy of the list takes precedence over
        // the one in the package.
        get { return "/version/remote/" + ClientInfo.GetOsType() + "_remote_file.json"; }
    }

    // Reads the remote file list: {path: {md5, version, size, priority[, level]}}, or the same under "list".
    public void ReloadRemoteVersionJson()
    {
        // Built in a local map and swapped in under the lock at the end, so readers never see a
        // half-filled list. A missing or empty file replaces the old list with an empty one.
        Dictionary<string, RemoteEntry> remote = new Dictionary<string, RemoteEntry>();
        byte[] bytes = ReadFileWithVersion(RemoteFileKey);
        if (bytes != null && bytes.Length > 0)
        {
            try
            {
                JsonData root = JsonMapper.ToObject(System.Text.Encoding.UTF8.GetString(bytes));
                // Accepts the map either at the root or wrapped under "list"; {"list": {"a.ab":
                // {...}}} and {"a.ab": {...}} give the same result.
                if (root.IsObject && ((System.Collections.IDictionary)root).Contains("list"))
                    root = root["list"];
                if (root.IsObject)
                {
                    foreach (System.Collections.DictionaryEntry kv in (System.Collections.IDictionary)root)
                    {
                        RemoteEntry e = new RemoteEntry();
                        JsonData d = kv.Value as JsonData;
                        if (d != null && d.IsObject)
                        {
                            System.Collections.IDictionary fields = d;
                            if (fields.Contains("md5") && d["md5"] != null) e.md5 = d["md5"].ToString().ToLower();
                            e.version = ReadInt(fields, "version");
                            e.size = ReadInt(fields, "size");
                            e.priority = ReadInt(fields, "priority");
                            e.level = ReadInt(fields, "level");
                        }
                        // Keys are normalized with Key, so lookups match however the caller
                        // spelled the path.
                        remote[Key((string)kv.Key)] = e;
                    }
                }
            }
            catch (Exception ex)
            {
                QLog.LogWarning("ResService: remote file list unreadable: {0}", ex.Message);
            }
        }
        lock (m_lock)
        {
            m_remote = remote;
        }
    }

    /// <summary>
    /// Accepts int, long, double or string values: 12.7 becomes 12, "34" becomes 34, and a missing
    /// or unparsable field becomes 0.
    /// </summary>
    private static int ReadInt(System.Collections.IDictionary fields, string name)
    {
        JsonData v = fields.Contains(name) ? fields[name] as JsonData : null;
        if (v == null)
            return 0;
        if (v.IsInt) return (int)v;
        if (v.IsLong) return (int)(long)v;
        if (v.IsDouble) return (int)(double)v;
        int n;
        int.TryParse(v.ToString(), out n);
        return n;
    }

    private RemoteEntry GetRemote(string path)
    {
        RemoteEntry e;
        lock (m_lock)
        {
            m_remote.TryGetValue(Key(path), out e);
        }
        return e;
    }

    public string GetRemoteResMd5(string path)
    {
        RemoteEntry e = GetRemote(path);
        return e != null ? e.md5 : string.Empty;
    }

    public int GetRemoteResVersion(string path)
    {
        RemoteEntry e = GetRemote(path);
        return e != null ? e.version : 0;
    }

    public int GetRemoteResSize(string path)
    {
        RemoteEntry e = GetRemote(path);
        return e != null ? e.size : 0;
    }

    // Against the remote list: needed when the remote entry is newer than both the downloaded copy
    // and the package (origin version).
    public bool CheckIsNeedUpdate(string path)
    {
        string key = Key(path);
        RemoteEntry remote = GetRemote(key);
        // A path that is not on the server list is never reported as needing a download.
        if (remote == null)
            return false;
        lock (m_lock)
        {
            ResEntry local;
            // When a recorded download still exists on disk, only the md5 decides; the version is
            // ignored.
            if (m_db.files.TryGetValue(key, out local) && File.Exists(Util.GetWritablePath(key)))
                return !string.Equals(local.md5, remote.md5, StringComparison.OrdinalIgnoreCase);
            // Otherwise the package copy is enough when it exists and is not older than the remote
            // one. For example, origin_version 5 with remote version 5 gives false, and remote
            // version 6 gives true.
            if (remote.version <= m_db.origin_version && File.Exists(Util.GetReadOnlyPath(key, true)))
                return false;
        }
        return true;
    }

    // Against a diff-list md5: needed unless that very file was already downloaded.
    public bool CheckIsNeedUpdate(string path, string md5)
    {
        // Neither the remote list nor the package is consulted, so a file present only in the
        // package always counts as needing an update.
        string key = Key(path);
        lock (m_lock)
        {
            ResEntry local;
            if (m_db.files.TryGetValue(key, out local) && File.Exists(Util.GetWritablePath(key)))
                return !string.Equals(local.md5, md5, StringComparison.OrdinalIgnoreCase);
        }
        return true;
    }

    // Of files, the ones that must be downloaded go to outList; returns their total remote size.
    public int BatchEnsureFileList(string[] files, ref List<string> outList)
    {
        // outList is created if null and appended to but never cleared, so paths already in it are
        // skipped and their size is not counted again.
        if (outList == null)
            outList = new List<string>();
        int size = 0;
        if (files == null)
            return 0;
        for (int i = 0; i < files.Length; i++)
        {
            if (CheckIsNeedUpdate(files[i]) && !outList.Contains(files[i]))
            {
                outList.Add(files[i]);
                // Sizes come from the remote list; two needed files of 100 and 250 return 350.
                size += GetRemoteResSize(files[i]);
            }
        }
        return size;
    }

    // Background download of the resources of levels (fromLevel, toLevel] of the remote list.
    public void StartDownLoadResBack(int fromLevel, int toLevel, Dictionary<string, int> priorities,
        DownloadManager.DownloadAllComplete callback)
    {
        DiffFileList list = new DiffFileList();
        List<KeyValuePair<string, RemoteEntry>> entries;
        lock (m_lock)
        {
            // A snapshot is taken so the lock is not held while CheckIsNeedUpdate checks files on
            // disk, and so that a concurrent reload cannot change the list mid-loop.
            entries = new List<KeyValuePair<string, RemoteEntry>>(m_remote);
        }
        foreach (KeyValuePair<string, RemoteEntry> kv in entries)
        {
            RemoteEntry e = kv.Value;
            // Takes levels above fromLevel up to and including toLevel: from 1 to 3 selects levels
            // 2 and 3.
            if (e.level <= fromLevel || e.level > toLevel)
                continue;
            if (!CheckIsNeedUpdate(kv.Key))
                continue;
            int priority = e.priority;
            // When a map is given, TryGetValue sets priority to 0 for any path not in it, so the
            // remote priority is used only when priorities is null.
            if (priorities != null)
                priorities.TryGetValue(kv.Key, out priority);
            list.list[kv.Key] = new DataInfo { md5 = e.md5, version = e.version, size = e.size, priority = priority };
            list.size += e.size;
        }
        QLog.Log("[KeyPath] ResService StartDownLoadResBack level {0}->{1}: {2} files, {3} bytes", fromLevel, toLevel, list.list.Count, list.size);
        remainFileList = list;
        // The batch goes to DownloadManager, not to this class's own queue; remainFileList now
        // points at the same list.
        Singleton<DownloadManager>.Instance.AddBatchDownload(list, callback, FileType.NormalFile);
    }

    #endregion

    #region where a resource is read from

    private static string Key(string path)
    {
        // Null and empty paths both map to "/", so they share one DB, cache and queue key.
        if (string.IsNullOrEmpty(path))
            return "/";
        return Util.NormalizePath(path);
    }

    public void ClearResourceStatusCache()
    {
        lock (m_lock)
        {
            m_status_cache.Clear();
        }
    }

    public LocalResourceStatus GetLocalResourceStatus(string path)
    {
        string key = Key(path);
        LocalResourceStatus status;
        lock (m_lock)
        {
            if (m_status_cache.TryGetValue(key, out status))
                return status;
        }
        // The writable copy is checked first, so a downloaded file shadows the package file with
        // the same path.
        if (File.Exists(Util.GetWritablePath(key)))
            status = LocalResourceStatus.READ_PERSISTENTDATA;
        else if (File.Exists(Util.GetReadOnlyPath(key, true)))
            status = LocalResourceStatus.READ_STREAMINGASSETS;
        else
            return LocalResourceStatus.RESOURCE_NOT_FOUND;
        // Both the probe and this write happen outside the lock, so two threads may probe the same
        // path at once; both store the same answer.
        lock (m_lock)
        {
            m_status_cache[key] = status;
        }
        return status;
    }

    public string GetFilePathWithVersion(string path)
    {
        return GetFilePathWithVersion(path, GetLocalResourceStatus(path));
    }

    public string GetFilePathWithVersion(string path, LocalResourceStatus status)
    {
        if (status == LocalResourceStatus.READ_PERSISTENTDATA)
            return Util.GetWritablePath(Key(path));
        // Any status other than READ_PERSISTENTDATA, RESOURCE_NOT_FOUND included, gives the
        // package path.
        return Util.GetReadOnlyPath(Key(path), true);
    }

    public byte[] ReadFileWithVersion(string path)
    {
        // Returns null, without throwing, when the file is not found or cannot be read.
        LocalResourceStatus status = GetLocalResourceStatus(path);
        if (status == LocalResourceStatus.RESOURCE_NOT_FOUND)
            return null;
        try
        {
            return File.ReadAllBytes(GetFilePathWithVersion(path, status));
        }
        catch (Exception e)
        {
            QLog.LogWarning("ResService: cannot read {0}: {1}", path, e.Message);
            return null;
        }
    }

    public ResLoadInfo GetResLoadInfo(string url)
    {
        LocalResourceStatus status = GetLocalResourceStatus(url);
        // The path is null when the resource is not found.
        return new ResLoadInfo(status, status == LocalResourceStatus.RESOURCE_NOT_FOUND ? null : GetFilePathWithVersion(url, status));
    }

    // Where WWWLoader opens a bundle from.
    public class ResLoadInfo
    {
        private readonly LocalResourceStatus m_status;
        private readonly string m_path;

        public ResLoadInfo(LocalResourceStatus status, string path)
        {
            m_status = status;
            m_path = path;
        }

        public bool Exist()
        {
            return m_status != LocalResourceStatus.RESOURCE_NOT_FOUND;
        }

        public bool IsStreamingAssets()
        {
            return m_status == LocalResourceStatus.READ_STREAMINGASSETS;
        }

        // Files on disk can always be opened by path here.
        public bool CanLoadWithPath()
        {
            return Exist();
        }

        public string GetPathForLoadfromfile()
        {
            return m_path;
        }

        public byte[] GetData()
        {
            return Exist() ? File.ReadAllBytes(m_path) : null;
        }
    }

    #endregion

    #region download queue

    public void Reset()
    {
        // StopDownloadOrWriteFile saves the DB before LoadDb rereads it, so in-memory changes
        // survive. The cache is cleared next because files may have changed, and the remote list
        // is reloaded last so its read goes through a fresh lookup.
        StopDownloadOrWriteFile();
        LoadDb();
        ClearResourceStatusCache();
        ReloadRemoteVersionJson();
    }

    public void Start()
    {
        // A single downloader is created and reused; the flag keeps its threads from being started
        // twice.
        if (m_downloader == null)
        {
            m_downloader = new WWWDownloader2();
            m_downloader.SetName("normal");
        }
        if (!m_downloader_started)
        {
            m_downloader.Start();
            m_downloader_started = true;
        }
    }

    public void StopDownloadThread()
    {
        if (m_downloader != null && m_downloader_started)
        {
            m_downloader.Stop();
        }
        // The flag is cleared even without a downloader, so the next Update with pending work
        // calls Start again.
        m_downloader_started = false;
    }

    // Drops everything queued, stops the threads and saves the DB.
    public void StopDownloadOrWriteFile()
    {
        StopDownloadThread();
        if (m_downloader != null)
        {
            lock (m_downloader.RequestQueue)
            {
                m_downloader.RequestQueue.Clear();
            }
        }
        lock (m_lock)
        {
            m_pending.Clear();
            m_pending_count = 0;
            // Clearing m_waiting discards the callbacks of every queued or in-flight request. A
            // result that still arrives finds no entry, and HttpDownloadComplete returns without
            // calling anything.
            m_waiting.Clear();
        }
        SaveDb();
    }

    public void CreateNewLoadQuest(DownResInfo info)
    {
        // The info's own Callback is passed as the callback, and Enqueue then clears it from the
        // info.
        Enqueue(info, info.Callback);
    }

    public void CreateNewLoadQuest(string url, AssetPRI priority, DownloadManager.DownloadFileCompleteCallback callback)
    {
        string key = Key(url);
        RemoteEntry remote = GetRemote(key);
        DownResInfo info = new DownResInfo();
        info.Path = key;
        info.priority = (int)priority;
        if (remote != null)
        {
            info.md5 = remote.md5;
            info.version = remote.version;
            info.size = remote.size;
        }
        else
        {
            info.md5 = string.Empty;
            // The path is not on the remote list: md5 stays empty and the version falls back to
            // ClientInfo.remoteResVersion.
            info.version = ClientInfo.remoteResVersion;
        }
        // The download goes to the writable path, which GetLocalResourceStatus prefers from then
        // on.
        info.OutputPath = Util.GetWritablePath(key);
        info.FileType = FileType.NormalFile;
        info.Result = DownloadResult.UNHANDLE;
        Enqueue(info, callback);
    }

    private void Enqueue(DownResInfo info, DownloadManager.DownloadFileCompleteCallback callback)
    {
        string key = Key(info.Path);
        lock (m_lock)
        {
            List<DownloadManager.DownloadFileCompleteCallback> callbacks;
            if (m_waiting.TryGetValue(key, out callbacks))
            {
                // Already on its way: just wait for it too.
                if (callback != null)
                    callbacks.Add(callback);
                return;
            }
            callbacks = new List<DownloadManager.DownloadFileCompleteCallback>();
            if (callback != null)
                callbacks.Add(callback);
            m_waiting.Add(key, callbacks);

            // Callbacks are kept only in m_waiting, and HttpDownloadComplete calls them from
            // there.
            info.Callback = null;
            Queue<DownResInfo> queue;
            // A bucket is created the first time its priority is used, and empty buckets are kept.
            if (!m_pending.TryGetValue(info.priority, out queue))
            {
                queue = new Queue<DownResInfo>();
                m_pending.Add(info.priority, queue);
            }
            queue.Enqueue(info);
            m_pending_count++;
        }
    }

    private DownResInfo DequeuePending()
    {
        lock (m_lock)
        {
            // Buckets are walked from the lowest priority value, skipping empty ones; returns null
            // once every bucket is empty.
            foreach (KeyValuePair<int, Queue<DownResInfo>> kv in m_pending)
            {
                if (kv.Value.Count > 0)
                {
                    m_pending_count--;
                    return kv.Value.Dequeue();
                }
            }
        }
        return null;
    }

    public int GetUnHandleResRequestNum()
    {
        // Counts only requests still waiting here, not those already handed to the downloader.
        return m_pending_count;
    }

    public int GetDownloaderQueueNum()
    {
        return m_downloader != null ? m_downloader.GetRequestQueueCount() : 0;
    }

    // Bytes read for files not finished yet.
    public int GetDownloadingSize()
    {
        if (m_downloader == null)
            return 0;
        // For example, 5000 bytes read in total with 3000 in finished files gives 2000; a negative
        // difference is reported as 0.
        long inFlight = m_downloader.GetByteDownloaded(0) - m_finished_bytes;
        return inFlight > 0 ? (int)inFlight : 0;
    }

    // Called on the main thread with each finished download (WWWDownloader2.OnUpdate).
    public void HttpDownloadComplete(DownResInfo result)
    {
        if (result == null)
            return;
        string key = Key(result.Path);
        // Counted before the retry check, so the bytes of failed attempts are included too.
        m_finished_bytes += result.Size;
        result.Buffer = null;

        // The m_waiting entry is kept, so callbacks wait for the retry. For example, RetryTime 0
        // is queued again as 1, then as 2, and the third failure reaches the callbacks as FAILED
        // or TIME_OUT.
        if ((result.Result == DownloadResult.FAILED || result.Result == DownloadResult.TIME_OUT) && result.RetryTime < MaxRetry)
        {
            result.RetryTime++;
            QLog.Log("[KeyPath] ResService retry {0} ({1})", key, result.RetryTime);
            result.Result = DownloadResult.UNHANDLE;
            lock (m_lock)
            {
                Queue<DownResInfo> queue;
                if (!m_pending.TryGetValue(result.priority, out queue))
                {
                    queue = new Queue<DownResInfo>();
                    m_pending.Add(result.priority, queue);
                }
                queue.Enqueue(result);
                m_pending_count++;
            }
            return;
        }

        List<DownloadManager.DownloadFileCompleteCallback> callbacks;
        lock (m_lock)
        {
            if (m_waiting.TryGetValue(key, out callbacks))
                m_waiting.Remove(key);
            // The cached location is dropped so the next lookup sees the newly written file.
            m_status_cache.Remove(key);
        }
        if (callbacks == null)
            return;
        for (int i = 0; i < callbacks.Count; i++)
        {
            // Each callback runs in its own try, so one that throws does not stop the others.
            try
            {
                callbacks[i](result);
            }
            catch (Exception e)
            {
                QLog.LogError("ResService download callback for {0} failed: {1}", key, e);
            }
        }
    }

    public void Update()
    {
        if (m_pending_count > 0)
        {
            if (!m_downloader_started)
                Start();
            // Keep the threads fed, but leave the order to the priority queue.
            int feed = 4 - GetDownloaderQueueNum();
            while (feed-- > 0)
            {
                DownResInfo info = DequeuePending();
                if (info == null)
                    break;
                m_downloader.StartRequestGetEx(info);
            }
        }

        if (m_downloader != null)
        {
            // Processes at most 32 finished responses per frame.
            for (int i = 0; i < 32 && m_downloader.ResponseQueue.Count > 0; i++)
                m_downloader.OnUpdate();
        }

        if (m_db_dirty && !BOpenDatabaseWithSyncOff)
        {
            float now = UnityEngine.Time.realtimeSinceStartup;
            // Writes at most once a second. For example, dirty at 10.4 s with the last save at 9.8
            // s waits, because only 0.6 s has passed.
            if (now - m_last_save_time > 1f)
            {
                m_last_save_time = now;
                SaveDb();
            }
        }
    }

    public void OnDestroy()
    {
        if (m_downloader != null)
        {
            m_downloader.Stop();
            m_downloader_started = false;
        }
        // Forced dirty so the DB is written on shutdown even when nothing changed.
        m_db_dirty = true;
        SaveDb();
    }

    #endregion
}

/*
 * Collects timing samples per effect name into running statistics and uploads them as a JSON
 * report. The static CollectEffectInitInfo(name, time) adds one sample to a shared dictionary, and
 * the instance CollectEffectInitInfo(url) snapshots those statistics into a DataJsonStruct. It
 * then serializes the struct, encodes it to bytes and hands them to StartPostFile. StartPostFile
 * posts a multipart form with WWW, and a coroutine on the singleton waits for the reply and logs
 * the result, so uploads need the instance to exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

public class CollectEffectDataManager : MonoBehaviour {
    /// <summary>
    /// Static, so samples recorded before the singleton exists are kept; created on the first
    /// sample, and ItemInfo values are reference objects updated in place.
    /// </summary>
    private static Dictionary<string, ItemInfo> effectInitInfoDic;

    private static CollectEffectDataManager _Instance = null;
    public static CollectEffectDataManager instance
    {
        get
        {
            if (_Instance == null)
            {
                // The component needs a GameObject to live on, and DontDestroyOnLoad keeps it,
                // along with any upload coroutine it is running, alive across scene loads.
                GameObject console = new GameObject("CollectEffectDataManager");
                DontDestroyOnLoad(console);
                _Instance = console.AddComponent(typeof(CollectEffectDataManager)) as CollectEffectDataManager;
            }
            return _Instance;
        }
    }

    public static CollectEffectDataManager GetInstance()
    {
        return instance;
    }

    private void InitEffectInfoCount()
    {
        if(effectInitInfoDic != null)
        {
            effectInitInfoDic.Clear();
            effectInitInfoDic = null;
        }
        effectInitInfoDic = new Dictionary<string, ItemInfo>();
    }

    /// <summary>
    /// Example: samples 3, 5 and 2 for "fx" give count 3, totalTime 10, maxTime 5 and minTime 2;
    /// the mean is totalTime / count.
    /// </summary>
    public static void CollectEffectInitInfo(string name, double time)
    {
        if(effectInitInfoDic == null)
        {
            effectInitInfoDic = new Dictionary<string, ItemInfo>();
        }

        if (!effectInitInfoDic.ContainsKey(name))
        {
            ItemInfo info = new ItemInfo();
            info.name = name;
            info.count = 1;
            info.maxTime = time;
            info.minTime = time;
            info.totalTime = time;
            effectInitInfoDic.Add(name, info);
        }
        else
        {
            effectInitInfoDic[name].count++;
            effectInitInfoDic[name].totalTime += time;
            effectInitInfoDic[name].maxTime = effectInitInfoDic[name].maxTime <= time ? time : effectInitInfoDic[name].maxTime;
            effectInitInfoDic[name].minTime = effectInitInfoDic[name].minTime <= time ? effectInitInfoDic[name].minTime : time;
        }
    }


    private List<ItemInfo> CalculateEffectInfoCount()
    {
        List<ItemInfo> infoArray = null;
        // Returns null, not an empty list, when nothing was recorded, so the report's
        // "EffectInitInfo" entry is then null.
        if (effectInitInfoDic != null && effectInitInfoDic.Count > 0)
        {
            infoArray = new List<ItemInfo>();
            foreach (ItemInfo info in effectInitInfoDic.Values)
            {
                infoArray.Add(info);
            }
        }
        return infoArray;
    }

    public void CollectEffectInitInfo(string url)
    {
        DataJsonStruct json = new DataJsonStruct();
        json.machineType = SystemInfo.deviceModel;
        json.time = System.DateTime.Now.ToString("s");
        json.itemDic = new Dictionary<string, List<ItemInfo>>();
        json.itemDic.Add("EffectInitInfo", CalculateEffectInfoCount());
        string info = JsonHelper.ToJson(json);
        // Encoding.Default is the platform's default code page, so non-ASCII names may encode
        // differently across devices.
        byte[] buffer = Encoding.Default.GetBytes(info);
        StartPostFile(buffer, "EffectInfoReport", url);
        json.itemDic.Clear();
    }

    public void StartPostFile(byte[] buffer, string type, string url)
    {
        // The "s" format is yyyy-MM-ddTHH:mm:ss; stripping '-' and ':' leaves yyyyMMddTHHmmss for
        // the form field.
        string time = System.DateTime.Now.ToString("s");
        time = time.Replace("-", string.Empty);
        time = time.Replace(":", string.Empty);
        WWWForm form = new WWWForm();
        form.AddField("deviceName", SystemInfo.deviceModel);
        form.AddField("time", time);
        form.AddField("type", type);
        form.AddBinaryData("data", buffer);
        WWW www = new WWW(url, form);
        StartCoroutine(UpPostData(www));
    }

    IEnumerator UpPostData(WWW www)
    {
        // Yielding the WWW suspends the coroutine until the request finishes; a null error means
        // the post succeeded.
        yield return www;
        if (www.error == null)
        {
            QLog.Log("[keyPath] EffectInitInfo upload profier data success");
        }
        else
        {
            QLog.Log("[keyPath] EffectInitInfo upload profier data failed : {0}", www.error);
        }
    }

    public class DataJsonStruct
    {
        public string machineType;
        public string time;
        /// <summary>
        /// key = ProfilerTag, value = ItemInfo[]
        /// </summary>
        public Dictionary<string, List<ItemInfo>> itemDic;
    }

    public class ItemInfo
    {
        public string name;
        /// <summary>
        /// Stored as double although it only counts samples, so it can be divided straight into
        /// totalTime.
        /// </summary>
        public double count;
        public double totalTime;
        public double maxTime;
        public double minTime;
    }
}

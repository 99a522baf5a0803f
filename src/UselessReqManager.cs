/*
 * After Init, Update reads one or two random streaming-asset files from the local file list and
 * discards the data. This happens on the fourth call, then every 4 to 7 calls.
 */
using System.Collections.Generic;


public class UselessReqManager : Singleton<UselessReqManager>
{
    bool initStatus = false;

    int count = 3;

    List<string> localFileList;

    public void Init()
    {
        initStatus = true;
        localFileList = Singleton<ResService>.Instance.GetLocalFileList();
    }

    public void Update()
    {
        if (!initStatus)
        {
            return;
        }

        if (count-- > 0)
        {
            return;
        }

        count = UnityEngine.Random.Range(3, 7);

        int cnt = UnityEngine.Random.Range(1, 3);
        for (int i = 0; i < cnt; ++i)
        {
            // Integer Range excludes its maximum, so indices run from 1 to Count-2.
            int idx = UnityEngine.Random.Range(1, localFileList.Count - 1);
            var file = localFileList[idx];

            byte[] data = FileHelperEx.Instance.ReadAllBytesInStreamingAsset(file);
        }
    }
}

/*
 * Keeps a list of resource entries found by path; adding a path that is already present returns
 * the existing entry and keeps its first name.
 */
using System.Collections.Generic;

public class UILoadResource
{
    List<ResourceInfo> mReourceList = new List<ResourceInfo>();

    public void Remove(ResourceInfo resInfo)
    {
        if (mReourceList.Contains(resInfo))
        {
            mReourceList.Remove(resInfo);
        }
    }

    public int Count()
    {
        return mReourceList.Count;
    }

    public ResourceInfo AddResourceInfo(string path, string name)
    {
        ResourceInfo info = GetResourceInfo(path);
        if (info != null)
            return info;
        info = new ResourceInfo();
        info.mPath = path;
        info.mName = name;
        mReourceList.Add(info);
        return info;
    }

    public ResourceInfo GetResourceInfo(string path)
    {
        // A null or empty path returns null here, so AddResourceInfo with such a path adds a new
        // entry each time.
        if (string.IsNullOrEmpty(path))
            return null;
        // Linear scan with exact path equality that returns the first match.
        for (int i = 0; i < mReourceList.Count; i++)
        {
            ResourceInfo info = mReourceList[i];
            if (info.mPath == path)
            {
                return info;
            }
        }

        return null;
    }


    public bool Contains(string path)
    {
        if (string.IsNullOrEmpty(path))
            return false;
        for (int i = 0; i < mReourceList.Count; i++)
        {
            ResourceInfo info = mReourceList[i];
            // Unlike GetResourceInfo, this is a substring test: Contains("ui") is true for an
            // entry whose path is "assets/ui/a".
            if (info.mPath.Contains(path))
            {
                return true;
            }

        }
        return false;
    }
}

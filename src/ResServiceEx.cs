/*
 * Plain data classes for resource bookkeeping: per-file local records, a three-part hash of a
 * path, and the shape of a mobile update response with its diff file list and level packs.
 */
using System.Collections.Generic;
using LitJson;

public class LocalResInfo
{
    public uint md5;
    public int version;
    public int size;
}

public class HashInfo
{
    public uint hash1;
    public uint hash2;
    public uint hash3;

    /// <summary>
    /// Hashes the same path three times with seeds 0, 1 and 2, giving three independent values for
    /// one path.
    /// </summary>
    public static HashInfo GetPathHashInfo(string path)
    {
        return new HashInfo
        {
            hash1 = DataEncrypt.HashString(0, path),
            hash2 = DataEncrypt.HashString(1, path),
            hash3 = DataEncrypt.HashString(2, path),
        };  
    }
}

public class MobileJsonTable
{
    public int status;
    public int zip_mode;
    public DiffFileList diff_file_list;
    public string remote_file_md5;
    public int remote_file_size;
    public string remain_file_md5;
    public int remain_file_size;

    public LevelPack[] level_pack_list;
}

public class DiffFileList
{
    /// <summary>
    /// Starts as an empty dictionary so a default-constructed list can be filled directly.
    /// </summary>
    public Dictionary<string, DataInfo> list = new Dictionary<string, DataInfo>();
    public int size;
    public FileType file_type;

    /// <summary>
    /// Copies the entries into a new dictionary, so adding or removing keys in the copy leaves the
    /// source unchanged; the DataInfo objects themselves are shared.
    /// </summary>
    public DiffFileList(DiffFileList list)
    {
        this.list = new Dictionary<string, DataInfo>(list.list);
        this.file_type = list.file_type;
        this.size = list.size;
    }

    public DiffFileList()
    {
    }
}

public class LevelPack
{
    public int level;
    public int size;
    public string type;
    public Dictionary<string, Md5> list;

    public class Md5
    {
        string md5;
    }
}

public class DataInfo
{
    public int priority;
    public string md5;
    public int version;
    public int size;
}

using System;

public class DownResInfo : DataInfo
{
    public string Path;
    public int RetryTime;
    public DownloadManager.DownloadFileCompleteCallback Callback;
    public DownloadResult Result;

    public int Size;
    public byte[] Buffer;
    public string OutputPath;
    public FileType FileType;


}

/*
 * Extends DataInfo with per-download bookkeeping: source path, retry count, completion callback,
 * result, size, buffer, output path and file type.
 */
using System;

public class DownResInfo : DataInfo
{
    public string Path;
    /// <summary>
    /// Count of attempts used to decide retries.
    /// </summary>
    public int RetryTime;
    public DownloadManager.DownloadFileCompleteCallback Callback;
    public DownloadResult Result;

    public int Size;
    public byte[] Buffer;
    public string OutputPath;
    public FileType FileType;
    public static class LocalFileType { public const FileType ResList = FileType.NormalFile; } // downloaded single files go into the version DB


}

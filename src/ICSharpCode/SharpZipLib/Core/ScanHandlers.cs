/*
 * Declares the event callback delegates used during a scan, each taking a sender and an event-args
 * object, plus two interfaces: one maps file and directory names to new names, the other tests
 * whether a name matches.
 */
namespace ICSharpCode.SharpZipLib.Core
{
    public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
    public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
    public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
    public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
    public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
    public delegate void ProgressHandler(object sender, ProgressEventArgs e);

    public interface INameTransform
    {
        string TransformFile(string name);
        string TransformDirectory(string name);
    }
    public interface IScanFilter
    {
        bool IsMatch(string name);
    }
}

/*
 * Declares zip enums for compression method codes, update mode and Zip64 use, plus interfaces for
 * archive storage streams and entry data sources, and the callback used to report test results.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
    using System.IO;

    public enum CompressionMethod
    {
        /// <summary>
        /// Values are explicit numeric method codes rather than ordinals, so raw codes can be cast
        /// to this enum directly, e.g. 8 gives Deflated.
        /// </summary>
        Stored = 0,
        Deflated = 8,
        Deflate64 = 9,
        BZip2 = 12,
        WinZipAES = 99
    }
    public enum FileUpdateMode
    {
        Safe,
        Direct
    }
    public enum UseZip64
    {
        Off,
        On,
        Dynamic
    }

    public interface IArchiveStorage
    {
        FileUpdateMode UpdateMode { get; }
        Stream GetTemporaryOutput();
        Stream ConvertTemporaryToFinal();
        Stream MakeTemporaryCopy(Stream stream);
        Stream OpenForDirectUpdate(Stream stream);
        void Dispose();
    }
    public interface IDynamicDataSource
    {
        Stream GetSource(ZipEntry entry, string name);
    }
    public interface IStaticDataSource
    {
        Stream GetSource();
    }
    internal interface ITaggedDataFactory
    {
        /// <summary>
        /// Builds tagged data from count bytes of data starting at offset, keyed by the short tag.
        /// </summary>
        ITaggedData Create(short tag, byte[] data, int offset, int count);
    }

    public delegate void ZipTestResultHandler(TestStatus status, string message);
}

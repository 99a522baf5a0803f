namespace ICSharpCode.SharpZipLib.Zip.Compression
{
    /// <summary>
    /// Three-value deflate strategy enum; Default has ordinal zero, so it is the default value.
    /// </summary>
    public enum DeflateStrategy
    {
        Default,
        Filtered,
        HuffmanOnly
    }
}

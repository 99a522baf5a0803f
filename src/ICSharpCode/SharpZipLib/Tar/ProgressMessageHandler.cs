namespace ICSharpCode.SharpZipLib.Tar
{
    /// <summary>
    /// Delegate type receiving a tar archive, one of its entries and a text message.
    /// </summary>
    public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}

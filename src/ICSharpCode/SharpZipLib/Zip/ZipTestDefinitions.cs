namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// Enums listing the stages of a zip test in declared order, and two error-finding strategies.
    /// </summary>
    public enum TestOperation
    {
        Initialising,
        EntryHeader,
        EntryData,
        EntryComplete,
        MiscellaneousTests,
        Complete
    }
    public enum TestStrategy
    {
        FindFirstError,
        FindAllErrors
    }
}

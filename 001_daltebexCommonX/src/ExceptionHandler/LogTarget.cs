namespace daltebex.CommonX.ExceptionHandler
{
    /// <summary>
    /// Where Logger.LogMessage writes: the Windows event log, the common log file, or neither
    /// (Local).
    /// </summary>
    public enum LogTarget
    {
        EventLog,
        CommonStorage,
        Local
    }
}

namespace AntiRansom.ProcMon
{
    /// <summary>
    /// Callback signature for handlers that receive a Win32_Process object.
    /// </summary>
    internal delegate void ProcessEventHandler(Win32_Process proc);
}

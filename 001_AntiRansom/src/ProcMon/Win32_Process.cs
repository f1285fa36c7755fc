namespace AntiRansom.ProcMon
{
    /// <summary>
    /// The process a process event refers to.
    /// </summary>
    internal class Win32_Process
    {
    }
}

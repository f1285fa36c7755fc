namespace AntiRansom
{
    /// <summary>
    /// Rule outcome stored with each rule: Disallowed is 0, Unrestricted is 1.
    /// </summary>
    public enum RuleType
    {
        Disallowed = 0,
        Unrestricted = 1,
    }
}

/// <summary>
/// Tagged log lines, kept in Debugger's LogError list as "[tag] text".
/// </summary>
public static class ShDebugger
{
    public static void AddLog(string tag, string text)
    {
        Debugger.AddLog(E_LOG_TYPE.LogError, "[" + tag + "] " + text);
    }
}

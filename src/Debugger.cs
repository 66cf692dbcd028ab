/*
 * Formats a message with string.Format before logging it at the chosen Unity level.
 */
using System;
using System.Diagnostics;
using Object = UnityEngine.Object;

public static class Debugger
{
    public static void Log(String str, params System.Object[] args)
    {
        // Braces in str are parsed even when no args are given, and placeholders beyond the args
        // throw FormatException.
        str = string.Format(str, args);
        UnityEngine.Debug.Log(str);
    }

    public static void LogWarning(String str, params System.Object[] args)
    {
        str = string.Format(str, args);
        UnityEngine.Debug.LogWarning(str);
    }

    public static void LogError(String str, params System.Object[] args)
    {
        str = string.Format(str, args);
        UnityEngine.Debug.LogError(str);
    }
}

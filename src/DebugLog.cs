/*
 * Calls to Log are dropped at compile time unless DEBUG is defined.
 */
using System.Diagnostics;

internal sealed class DebugLog {
    [Conditional("DEBUG")]
    public static void Log(string message) {
    }
}

/*
 * Passes a string back unchanged, and disposes a given item.
 */
using System;

internal static class ResourceWorker
{
    public static string HandOff(string value)
    {
        return value;
    }

    public static void DisposeItem(IDisposable item)
    {
        item.Dispose();
    }
}

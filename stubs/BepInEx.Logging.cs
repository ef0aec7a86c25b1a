/*
 * Stand-in for BepInEx's log source: each message goes to the console as one line with its level
 * and the source's name.
 */
using System;

namespace BepInEx.Logging;

public class ManualLogSource
{
    public ManualLogSource(string sourceName) => SourceName = sourceName;

    public string SourceName { get; }

    public void LogInfo(object data) => Console.WriteLine($"[Info   : {SourceName}] {data}");

    public void LogError(object data) => Console.WriteLine($"[Error  : {SourceName}] {data}");
}

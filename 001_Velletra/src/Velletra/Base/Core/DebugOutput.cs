/*
 * Writes log messages to standard output and error messages to standard error, one line each.
 */
using System;

namespace Velletra.Base.Core
{
    public static class DebugOutput
    {
        public static void Log(string message) => Console.WriteLine(message);
        public static void Error(string message) => Console.Error.WriteLine(message);
    }
}

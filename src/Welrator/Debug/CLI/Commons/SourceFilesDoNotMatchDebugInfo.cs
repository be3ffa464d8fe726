/*
 * Exception carrying a fixed message for source files changed since their debug info was compiled.
 */
using System;

namespace Welrator.Debug.CLI.Commons
{
    public class SourceFilesDoNotMatchDebugInfo : Exception
    {
        public SourceFilesDoNotMatchDebugInfo(string fileName) : base("The file was changed since compiling and does not match the debug info.")
        {
        }
    }
}

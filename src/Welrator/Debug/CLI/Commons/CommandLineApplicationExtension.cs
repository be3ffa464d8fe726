/*
 * Lets a command register the shared target IP, password and certificate options in one call.
 */
using McMaster.Extensions.CommandLineUtils;

namespace Welrator.Debug.CLI.Commons
{
    public static class CommandLineApplicationExtension
    {
        public static CommonOptions CommonOptions(this CommandLineApplication app)
        {
            return new CommonOptions(app);
        }
    }
}

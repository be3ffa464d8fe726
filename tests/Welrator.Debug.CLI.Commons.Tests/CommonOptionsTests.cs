/*
 * Tests the shared option set by registering it on a fresh application and running that
 * application with argument lists. Parse is the only path: it returns the options only when the
 * execute handler ran, and otherwise checks for exit code 1, which shows the arguments were
 * refused during validation.
 */
using McMaster.Extensions.CommandLineUtils;
using System;
using System.IO;
using Xunit;

namespace Welrator.Debug.CLI.Commons.Tests
{
    public class CommonOptionsTests
    {
        /// <summary>
        /// Registers the options as a tool does and executes the application; returns null when
        /// the arguments were refused before the tool's own code ran.
        /// </summary>
        private static CommonOptions Parse(Func<string> passwordPrompt, params string[] args)
        {
            // Validation messages go to Error, so discarding them keeps the test output quiet.
            var app = new CommandLineApplication { Error = TextWriter.Null };
            // A null prompt uses the default registration; otherwise the test expects the given
            // function to supply the password for a bare -p.
            var options = passwordPrompt == null ? app.CommonOptions() : new CommonOptions(app, passwordPrompt);
            var executed = false;
            app.OnExecute(() => executed = true);
            var exitCode = app.Execute(args);
            // The exit code must be 0 when the handler ran and 1 when the arguments were refused;
            // any other code fails the test.
            Assert.Equal(executed ? 0 : 1, exitCode);
            return executed ? options : null;
        }

        [Fact]
        public void TargetIpIsReadBack()
        {
            Assert.Equal("127.0.0.1", Parse(null, "-t", "127.0.0.1").TargetIp);
        }

        /// <summary>
        /// The cases are: no -t at all, a target that is not an address, and a certificate path
        /// that does not exist.
        /// </summary>
        [Theory]
        [InlineData("-p:secret")]
        [InlineData("-t", "no-address")]
        [InlineData("-t", "127.0.0.1", "-C", "no-such-file.cer")]
        public void InvalidArgumentsAreRefusedBeforeTheTool(params string[] args)
        {
            Assert.Null(Parse(null, args));
        }

        [Theory]
        [InlineData("secret", "-t", "127.0.0.1", "-p:secret")]
        [InlineData("typed", "-t", "127.0.0.1", "-p")]
        [InlineData("", "-t", "127.0.0.1")]
        public void PasswordComesFromTheValueTheSourceOrIsEmpty(string expected, params string[] args)
        {
            // The prompt always answers "typed", so only a bare -p should reach it.
            Assert.Equal(expected, Parse(() => "typed", args).Password);
        }

        [Fact]
        public void CertificateIsReadFromTheFileOrNullWithoutOne()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, Parse(null, "-t", "127.0.0.1", "-C", path).Certificate);
            Assert.Null(Parse(null, "-t", "127.0.0.1").Certificate);
            File.Delete(path);
        }

        [Fact]
        public void SourceFilesDoNotMatchDebugInfoCarriesItsMessage()
        {
            try
            {
                throw new SourceFilesDoNotMatchDebugInfo("main.st");
            }
            catch (Exception caught)
            {
                Assert.Equal("The file was changed since compiling and does not match the debug info.", caught.Message);
            }
        }
    }
}

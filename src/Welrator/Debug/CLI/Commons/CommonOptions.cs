/*
 * Registers the shared PLC options on a command-line application when built, then turns their
 * parsed values into the target IP, password and certificate bytes. The properties only make sense
 * after the application has parsed its arguments. Password and Certificate recompute on each read,
 * so they may prompt again or read the file again.
 */
using McMaster.Extensions.CommandLineUtils;
using System;
using System.IO;

namespace Welrator.Debug.CLI.Commons
{
    public class CommonOptions
    {
        private const string ValidIpRegex = @"\b(?:\d{1,3}\.){3}\d{1,3}\b";
        private readonly CommandOption<string> _targetIpOption;
        private readonly CommandOption<string> _passwordFlag;
        private readonly CommandOption<string> _certificatePath;
        private Func<string> GetPassword { get; }

        public string TargetIp => _targetIpOption.ParsedValue;
        public string Password => DetermineLegitimationPassword();
        public byte[] Certificate => ReadCertificate();

        /// <summary>
        /// Uses the console password prompt as the source for a password given by a bare flag.
        /// </summary>
        internal CommonOptions(CommandLineApplication app) : this(app, () => Prompt.GetPassword("Please enter password for the PLC:"))
        {

        }

        internal CommonOptions(CommandLineApplication app, Func<string> passwordPrompt)
        {
            GetPassword = passwordPrompt;
            _targetIpOption = app.Option<string>("-t|--targetIP", "The target PLC IP address to monitor", CommandOptionType.SingleValue)
                .IsRequired()
                .Accepts(p => p.RegularExpression(ValidIpRegex));
            _passwordFlag = app.Option<string>("-p|--password",
                   "Add a legitimation password for the PLC (e.g. \"-p:MY_PASSWORD\"), note that this password is submitted in clear text." + Environment.NewLine +
                   "If you use the flag without value (e.g. \"-p\") a secure prompt will appear and you can enter the password in a safe way.", CommandOptionType.SingleOrNoValue);
            _certificatePath = app.Option<string>("-C|--certificate", "The file containing the certificate for communicating with the PLC.", CommandOptionType.SingleValue).Accepts(p => p.ExistingFile());

        }

        private byte[] ReadCertificate()
        {
            // A missing or blank path yields null rather than an empty array.
            if (string.IsNullOrWhiteSpace(_certificatePath.ParsedValue))
            {
                return null;
            }
            return File.ReadAllBytes(_certificatePath.ParsedValue);
        }

        private string DetermineLegitimationPassword()
        {
            // A bare -p parses as one null value, so the password comes from the prompt instead.
            if (_passwordFlag.ParsedValues.Count > 0 && _passwordFlag.ParsedValues[0] == null)
            {
                return GetPassword();
            }
            else if (_passwordFlag.ParsedValues.Count > 0 && _passwordFlag.ParsedValues[0] != null)
            {
                return _passwordFlag.ParsedValue;
            }
            else
            {
                // With no -p flag the password is an empty string rather than null.
                return string.Empty;
            }
        }
    }
}

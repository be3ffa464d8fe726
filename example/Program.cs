/*
 * Registers the shared options on a command-line application and, when executed, prints the target
 * address, the password and the size of any certificate it read.
 */
using McMaster.Extensions.CommandLineUtils;
using System;
using Welrator.Debug.CLI.Commons;

var app = new CommandLineApplication { Name = "example" };
app.HelpOption();
var options = app.CommonOptions();
app.OnExecute(() =>
{
    Console.WriteLine($"Target IP: {options.TargetIp}");
    Console.WriteLine($"Password: {options.Password}");
    var certificate = options.Certificate;
    Console.WriteLine(certificate == null ? "Certificate: none given" : $"Certificate: {certificate.Length} bytes");
});
return app.Execute(args);

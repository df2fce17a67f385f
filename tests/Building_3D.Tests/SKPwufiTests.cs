/*
 * Runs the SKPwufi relay's non-public Main in this process with a model path and a program path,
 * then checks what gets started. The program path given is a shell script that appends each
 * argument it receives to a file. The relay must start that script with "SKP" and the model path,
 * and it must start nothing when the program path does not exist.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Building_3D.Tests
{
    public class SKPwufiTests
    {
        static void RunRelay(params string[] args)
        {
            // Main is looked up among non-public static methods; the whole args array goes in as
            // its one parameter.
            MethodInfo main = Assembly.Load("SKPwufi").GetType("SKPwufi.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void StartsTheProgramWithSKPAndTheFile_WhenItDoesNotRun()
        {
            string dir = ProgramStart.TempDir();
            string received = Path.Combine(dir, "received.txt");
            string program = Path.Combine(dir, "Prog" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sh");
            File.WriteAllText(program, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\" >> '" + received + "'; done\n");
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            string wps = Path.Combine(dir, "my model.wps");

            RunRelay(wps, program);

            // Waits up to 10 s (100 × 100 ms) for the script's first line, then 200 ms more so
            // that the second line is written too.
            for (int i = 0; i < 100 && !File.Exists(received); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal(new[] { "SKP", wps }, File.ReadAllLines(received));
        }

        [Fact]
        public void StartsNothing_WhenTheProgramPathDoesNotExist()
        {
            string dir = ProgramStart.TempDir();
            RunRelay(Path.Combine(dir, "a.wps"), Path.Combine(dir, "missing.exe"));
            // Nothing may appear in the empty folder: no script output, and no file for the model.
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}

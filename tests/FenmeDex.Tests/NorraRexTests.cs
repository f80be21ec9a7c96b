/*
 * Runs NorraRex.exe and the terminal as child programs from the test output folder and checks what
 * they print. Serve starts a one-file HTTP server on a free loopback port, so downloads need no
 * network. Run starts a program with its output redirected and fails the test if the program
 * outlives a time limit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace FenmeDex.Tests
{
    public class NorraRexTests
    {
        // Serves the given bytes over HTTP on 127.0.0.1 and returns their URL.
        private static string Serve(byte[] body)
        {
            // Port 0 lets the system pick a free port; the chosen one is read back from
            // LocalEndpoint when the URL is built.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                // Answers every request with the same body until the process ends; IsBackground
                // keeps this thread from holding the test run open.
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream);
                        // Reads and drops the request lines up to the blank line that ends the
                        // headers.
                        while (reader.ReadLine() != string.Empty)
                        {
                        }
                        // Content-Length tells the client where the body ends, and disposing the
                        // client then closes the connection.
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/file.bin";
        }

        // Starts a program of the test folder and returns what it wrote; one that has not ended
        // after the given seconds is killed and fails the test.
        private static string Run(string program, string arguments, int seconds)
        {
            var info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program), arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // Reading starts before the wait, so a program with a lot of output is not left
                // blocked on a full pipe while the test waits for it to exit.
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(seconds * 1000))
                {
                    process.Kill();
                    // The message carries whatever the program had written before it was killed.
                    Assert.Fail(program + " " + arguments + " did not end: " + output.Result);
                }
                return output.Result;
            }
        }

        [Fact]
        public void DownloadReportsTheBytesOfTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "norrarex-direct.bin");
            // The target name ends in .bin because a second argument with no extension is refused,
            // as the next test shows.
            string printed = Run("NorraRex.exe", Serve(new byte[300000]) + " " + file, 30);
            Assert.Contains("100% 300000 bytes received out of: 300000", printed);
            Assert.Contains("Status: File transfer successful, transferred 300000 bytes.", printed);
            Assert.Equal(300000, new FileInfo(file).Length);

            // A refused connection
            Assert.Contains("Status: File transfer failed: ", Run("NorraRex.exe", "http://127.0.0.1:1/file.bin " + file, 30));
        }

        [Fact]
        public void WrongArgumentsPrintTheirLines()
        {
            // Each wrong call prints only its one error line, which Equal checks exactly,
            // including the line break.
            Assert.Equal("Invaild amount of arguments." + Environment.NewLine, Run("NorraRex.exe", "http://127.0.0.1/", 30));
            Assert.Equal("Invaild extension in second argument." + Environment.NewLine, Run("NorraRex.exe", "http://127.0.0.1/ noextension", 30));
        }

        [Fact]
        public void NorrarexTypedIntoTheTerminalDownloads()
        {
            // The terminal runs as a program of the test folder, where the build put Commands/norrarex
            string file = Path.Combine(Path.GetTempPath(), "norrarex-terminal.bin");
            // The whole line is quoted so it reaches Window.Main as a single args[0], which types
            // it into the terminal.
            string printed = Run("FenmeDex.Tests.exe", "\"norrarex " + Serve(Encoding.ASCII.GetBytes("hello world")) + " " + file + "\"", 30);
            Assert.Contains("Status: File transfer successful, transferred 11 bytes.", printed);
            Assert.Equal("hello world", File.ReadAllText(file));

            // A program that fills its error pipe before it writes its output
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Commands", "fenmedexerrors");
            // 100000 bytes on standard error come before any output, so output only appears in
            // time if the terminal keeps reading the error pipe while the script runs.
            File.WriteAllText(program, "#!/bin/sh\nhead -c 100000 /dev/zero >&2\necho output\n");
            // The script needs the execute bit before the terminal can start it as a program.
            Process.Start("chmod", "+x " + program).WaitForExit();
            Assert.Contains("output", Run("FenmeDex.Tests.exe", "fenmedexerrors", 30));
        }
    }
}

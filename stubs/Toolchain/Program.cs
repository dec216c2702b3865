// Stand-in for the thinBasic toolchain and the tools the IDE starts (other programs, not served
// anywhere): one small program that the build copies under each of their names and that acts by
// the name it was started under. It runs no BASIC.
//   LogServer            relays log lines over UDP on 127.0.0.1:21976 ("set#<pid>" / "del#<pid>");
//                        a second copy exits at once.
//   Runner, Debug        start the interpreter given first with the boot and main files, wait,
//                        and log its exit code.
//   thinBasic(c)         read the boot file and its #include Once "file" lines, logging each file.
//   build                write the boot file with its includes expanded to the last argument.
//   anything else        log "<name> started" with its arguments.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Toolchain
{
    internal static class Program
    {
        private const int LogPort = 21976;

        private static int Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            switch (name.ToLowerInvariant())
            {
                case "logserver":
                    return LogServer();
                case "runner":
                case "debug":
                    return Run(name, args);
                case "thinbasic":
                case "thinbasicc":
                    return Interpret(name, args);
                case "build":
                    return Build(args);
                default:
                    Send(name + " started " + string.Join(" ", args));
                    return 0;
            }
        }

        private static void Send(string line)
        {
            using (UdpClient client = new UdpClient())
            {
                byte[] data = Encoding.Default.GetBytes(line);
                client.Send(data, data.Length, "127.0.0.1", LogPort);
            }
        }

        /// <summary>
        /// Remembers each sender of "set#pid", forgets it on "del#pid", and forwards every other
        /// datagram to the senders it remembers. Exits at once when another copy holds the port
        /// (Mono binds with SO_REUSEADDR unless told not to).
        /// </summary>
        private static int LogServer()
        {
            UdpClient server = new UdpClient();
            server.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            try
            {
                server.Client.Bind(new IPEndPoint(IPAddress.Loopback, LogPort));
            }
            catch (SocketException)
            {
                return 1;
            }
            Dictionary<string, IPEndPoint> clients = new Dictionary<string, IPEndPoint>();
            while (true)
            {
                IPEndPoint from = null;
                byte[] data = server.Receive(ref from);
                string text = Encoding.Default.GetString(data).Split('\0')[0];
                if (text.StartsWith("set#"))
                {
                    clients[text.Substring(4)] = from;
                }
                else if (text.StartsWith("del#"))
                {
                    clients.Remove(text.Substring(4));
                }
                else
                {
                    foreach (IPEndPoint client in clients.Values)
                    {
                        server.Send(data, data.Length, client);
                    }
                }
            }
        }

        private static int Run(string name, string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo(args[0], "\"" + args[1] + "\" \"" + args[2] + "\"");
            start.UseShellExecute = false;
            Process process = Process.Start(start);
            process.WaitForExit();
            Send(name + ": " + Path.GetFileName(args[1]) + " exited with code " + process.ExitCode);
            return 0;
        }

        private static int Interpret(string name, string[] args)
        {
            Read(args[0], line => Send(name + ": " + line));
            return 0;
        }

        private static int Build(string[] args)
        {
            string output = args[args.Length - 1];
            if (output == "")
            {
                Send("build: no output file was given, nothing written");
                return 1;
            }
            File.WriteAllText(output, Read(args[0] + "temp\\boot.tbasic", line => { }), Encoding.Default);
            Send("build: wrote " + output);
            return 0;
        }

        /// <summary>
        /// The file's text with each #include Once "file" line replaced by that file's text; every
        /// file read is reported with its line count.
        /// </summary>
        private static string Read(string file, Action<string> report)
        {
            string[] lines = File.ReadAllLines(file, Encoding.Default);
            report("read " + file + " (" + lines.Length + " lines)");
            StringBuilder text = new StringBuilder();
            foreach (string line in lines)
            {
                Match include = Regex.Match(line, "^\\s*#include\\s+Once\\s+\"(.*)\"", RegexOptions.IgnoreCase);
                text.AppendLine(include.Success ? Read(include.Groups[1].Value, report) : line);
            }
            return text.ToString();
        }
    }
}

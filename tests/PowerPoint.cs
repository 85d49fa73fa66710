using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

// One host at a time: Xvfb now and then refuses a display connection made while others are made.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace talnovik.Tests
{
    /// <summary>
    /// Starts the host program (the stand-in PowerPoint) with the add-in beside it, feeds it commands
    /// as a user types them, and gives back what it printed.
    /// </summary>
    internal static class PowerPoint
    {
        /// <summary>Slide 1: a text box, a table, an autoshape; slide 2: a chart, a group, a SmartArt.</summary>
        public const string Deck = "[[{\"text\":\"Hello wrold, Wrold wrold\"},{\"table\":[[\"a\",\"b\"],[\"c\",\"wrold\"]]},{\"shape\":\"auto text\"}]," +
            "[{\"chart\":\"Sales\"},{\"group\":[\"item one\",\"item wrold\"]},{\"smartart\":[\"node A\",\"node wrold\"]}]]";

        /// <summary>Xvfb resets when its last client leaves and refuses connections meanwhile, so the tests hold one open.</summary>
        private static readonly IntPtr Display = XOpenDisplay(null);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string name);

        public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(PowerPoint).Assembly.CodeBase).LocalPath);

        public static string DeckFile(string json = Deck)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, json);
            return path;
        }

        public static string Run(string arguments, params string[] commands)
        {
            var start = new ProcessStartInfo("mono", "PowerPointHost.exe " + arguments)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = new UTF8Encoding(false),
            };
            using (Process host = Process.Start(start))
            {
                using (var input = new StreamWriter(host.StandardInput.BaseStream, new UTF8Encoding(false)))
                {
                    foreach (string command in commands)
                    {
                        input.WriteLine(command);
                    }
                }
                var output = host.StandardOutput.ReadToEndAsync();
                if (!output.Wait(60000))
                {
                    host.Kill();
                    string text = output.Result;
                    Assert.Fail("the host did not end; it printed:\n" + text.Substring(0, Math.Min(text.Length, 3000)) + "\n...\n" + text.Substring(Math.Max(0, text.Length - 3000)));
                }
                return output.Result.Replace("\r\n", "\n");
            }
        }

        /// <summary>Asserts that the parts stand in the output in this order.</summary>
        public static void InOrder(string output, params string[] parts)
        {
            int at = 0;
            foreach (string part in parts)
            {
                int found = output.IndexOf(part, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "missing, in order: " + part + "\n--- output from there:\n" + output.Substring(at));
                at = found + part.Length;
            }
        }

        public static string Post(string owner, string message)
        {
            return "post " + owner + ": {\"Message\":\"" + message + "\"";
        }
    }
}

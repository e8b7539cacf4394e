using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace DBZTS.Tests
{
    /// <summary>
    /// Tournaments to start from, and the PDFs the printer writes.
    /// </summary>
    public static class Data
    {
        private static bool _started;

        static Data()
        {
            StartEmpty();
        }

        /// <summary>
        /// Each run starts with an empty player database.
        /// </summary>
        public static void StartEmpty()
        {
            if (!_started)
            {
                _started = true;
                Directory.Delete(Utility.DEFAULT_FOLDER, true);
            }
        }

        public static Tournament MakeTournament(int players)
        {
            Tournament t = new Tournament();
            t.Name = "Cell Games " + Guid.NewGuid().ToString("N").Substring(0, 6);
            t.Filename = t.Name + Utility.DEFAULT_TOURNAMENT_EXTENSION;
            for (int i = 0; i < players; i++)
            {
                Player p = new Player();
                p.FirstName = "Fighter";
                p.LastName = "Z" + (char)('a' + i);
                t.AddPlayer(p);
            }
            return t;
        }

        /// <summary>
        /// Enters a result for every match in progress of the current round: the first player wins.
        /// </summary>
        public static void PlayRound(Tournament t)
        {
            t.GetMatches(-1).FindAll(m => m.Winner == Utility.MATCH_RESULT_IN_PROGRESS).ForEach(m => m.Winner = m.Player_1);
        }

        /// <summary>
        /// The folder cups-pdf writes to: its Out setting, with the printing user's home.
        /// </summary>
        private static string PdfFolder()
        {
            string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string outLine = File.ReadAllLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out "));
            return outLine.Substring(4).Trim().Replace("${HOME}", home);
        }

        /// <summary>
        /// The PDFs the printer has written so far.
        /// </summary>
        public static string[] Printed()
        {
            string folder = PdfFolder();
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }

        /// <summary>
        /// Waits for the PDF of the next print, and gives its text.
        /// </summary>
        public static string PrintedText(string[] before)
        {
            for (int i = 0; i < 300; i++)
            {
                string pdf = Printed().Except(before).FirstOrDefault();
                if (pdf != null && new FileInfo(pdf).Length > 0)
                {
                    Thread.Sleep(500);
                    Process text = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string result = text.StandardOutput.ReadToEnd();
                    text.WaitForExit();
                    return result;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF came out in " + PdfFolder());
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VDUpgrade.Tests
{
    static class TestHelpers
    {
        /// <summary>The SD card stand-in that run.sh mounts.</summary>
        public static readonly string Card = Environment.GetEnvironmentVariable("SDCARD");

        /// <summary>Empties the card and gives it the upgrade.ctl text.</summary>
        public static void ResetCard(string pUpgradeCtl)
        {
            foreach (string dir in Directory.GetDirectories(Card)) Directory.Delete(dir, true);
            foreach (string file in Directory.GetFiles(Card)) File.Delete(file);
            File.WriteAllText(Path.Combine(Card, "upgrade.ctl"), pUpgradeCtl);
        }

        /// <summary>
        /// Runs pShow on an STA thread of its own and answers each dialog as it opens: pAnswer gets
        /// its message and button texts and gives the text of the button to press. Returns the
        /// messages in the order they were shown.
        /// </summary>
        public static List<string> RunUi(Action pShow, Func<string, string[], string> pAnswer)
        {
            List<string> messages = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    MsgBoxBase box = Application.OpenForms.OfType<MsgBoxBase>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    string message = Find<Label>(box).First().Text;
                    Button[] buttons = Find<Button>(box).ToArray();
                    messages.Add(message);
                    string text = pAnswer(message, buttons.Select(b => b.Text).ToArray());
                    buttons.First(b => b.Text == text).PerformClick();
                };
                timer.Start();
                try { pShow(); } catch (Exception e) { error = e; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(120000), "still running after: " + string.Join(" | ", messages));
            if (error != null) throw error;
            return messages;
        }

        /// <summary>
        /// Runs the Manager window until it closes, pressing No where a dialog has it when pAnswerNo,
        /// else the first button.
        /// </summary>
        public static List<string> RunManager(bool pAnswerNo = false)
        {
            return RunUi(() => Application.Run(new Manager()), (m, b) => pAnswerNo && b.Contains(LanguageFactory.TextCore.No) ? LanguageFactory.TextCore.No : b[0]);
        }

        private static IEnumerable<T> Find<T>(Control pParent) where T : Control
        {
            foreach (Control control in pParent.Controls)
            {
                if (control is T) yield return (T)control;
                foreach (T child in Find<T>(control)) yield return child;
            }
        }
    }
}

/*
 * These tests drive Form9 through its controls as a user would. Each test writes eleven trace
 * files at a fixed absolute path, then enters an animal ID and day and presses Search. It then
 * checks the list box, the captions of any message boxes that opened, and whether the temporary
 * copies beside the traces exist. The constructor shows a fresh form inside its own temporary
 * working directory, and Dispose closes it and removes that directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms crashes when two tests build forms on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Modelling_Rule_Check.Tests
{
    public class Form9Tests : IDisposable
    {
        /// <summary>
        /// The form is expected to copy each trace file to Copy with the same suffix, search the
        /// copies, and delete them later.
        /// </summary>
        const string Trace = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt";
        const string Copy = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt";
        static readonly DateTime Day = new DateTime(2026, 3, 14);
        /// <summary>
        /// The empty suffix is the current file and .1 to .10 are its rotations, so every loop over
        /// this array touches eleven files.
        /// </summary>
        static readonly string[] Suffixes = { "", ".1", ".2", ".3", ".4", ".5", ".6", ".7", ".8", ".9", ".10" };

        readonly string previousDirectory = Environment.CurrentDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Form9 form = new Form9();
        readonly List<string> messages = new List<string>();

        public Form9Tests()
        {
            Directory.CreateDirectory(folder);
            // Relative paths resolve inside the per-test folder until Dispose restores the
            // previous directory.
            Environment.CurrentDirectory = folder;
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(folder, true);
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static string Line(string animal, DateTime day, string message = "AddRoutingTaskAppliedTable")
        {
            // For example, Line("1042", Day) gives the day as yyyy-MM-dd, then " 08:00:00 [Info]
            // AddRoutingTaskAppliedTable, AnimalId : 1042".
            return day.ToString("yyyy-MM-dd") + " 08:00:00 [Info] " + message + ", AnimalId : " + animal;
        }

        static void WriteTraces(Func<int, IEnumerable<string>> linesOfFile)
        {
            // Each file also ends with a heartbeat line carrying its index, so no file is empty
            // and no two are identical.
            for (int i = 0; i < Suffixes.Length; i++)
                File.WriteAllLines(Trace + Suffixes[i], linesOfFile(i).Concat(new[] { "[Info] heartbeat " + i }));
        }

        static bool AnyCopy()
        {
            return Suffixes.Any(s => File.Exists(Copy + s));
        }

        // Presses Search as a user would; a message box it opens is closed and its caption kept.
        List<string> Search(string animal)
        {
            Find<TextBox>("textBox2").Text = animal;
            Find<DateTimePicker>("dateTimePicker3").Value = Day;
            // PerformClick blocks while a modal message box is open. That box's message loop still
            // fires this timer on the UI thread, so every 200 ms the timer records the caption of
            // any other open form and closes it.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    messages.Add(open.Text);
                    open.Close();
                }
            };
            closer.Start();
            Find<Button>("button6").PerformClick();
            closer.Dispose();
            return Find<ListBox>("listBox1").Items.Cast<string>().ToList();
        }

        static void WaitForDelayedDelete()
        {
            // This polls for up to 150 × 100 ms, which is 15 seconds.
            for (int i = 0; i < 150 && AnyCopy(); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public void SearchListsTheAnimalsLinesOfTheDayInFileOrderAndDeletesTheCopiesLater()
        {
            // Files 0, 5 and 10 hold one matching line tagged with their index. They also hold
            // three decoys: another animal, the previous day, and another message. The other files
            // mention the ID and day but not the message.
            WriteTraces(i => i % 5 == 0
                ? new[] { Line("1042", Day) + " file " + i, Line("2317", Day), Line("1042", Day.AddDays(-1)), Line("1042", Day, "RemoveRoutingTask") }
                : new[] { "[Info] nothing for 1042 on " + Day.ToString("yyyy-MM-dd") });

            var listed = Search("1042");

            // Results come in file order: the current file first, then rotations in ascending
            // suffix order.
            Assert.Equal(new[] { 0, 5, 10 }.Select(i => Line("1042", Day) + " file " + i), listed);
            Assert.Empty(messages);
            Assert.True(AnyCopy());
            // The copies still exist after 9 seconds and are gone after 12, so their deletion
            // waits about 10 seconds.
            Thread.Sleep(9000);
            Assert.True(AnyCopy());
            Thread.Sleep(3000);
            Assert.False(AnyCopy());
        }

        [Fact]
        public void EmptyAnimalIdIsRefusedWithoutTouchingListOrFiles()
        {
            WriteTraces(i => new[] { Line("1042", Day) });
            Find<ListBox>("listBox1").Items.Add("earlier result");

            var listed = Search("");

            Assert.Equal(new[] { "" }, messages);
            Assert.Equal(new[] { "earlier result" }, listed);
            Assert.False(AnyCopy());
        }

        [Fact]
        public void MissingRotatedFileIsReportedAndListStaysEmpty()
        {
            WriteTraces(i => new[] { Line("1042", Day) });
            // With one rotation missing, one box captioned "Message" appears and the list is
            // cleared, not left with the earlier result.
            File.Delete(Trace + ".7");
            Find<ListBox>("listBox1").Items.Add("earlier result");

            var listed = Search("1042");

            Assert.Equal(new[] { "Message" }, messages);
            Assert.Empty(listed);
        }

        [Fact]
        public void CopiesLeftByAnEarlierSearchDoNotStopTheNext()
        {
            WriteTraces(i => new[] { Line("1042", Day) });
            // A stale copy at one suffix does not stop the search from copying and reading all
            // eleven files.
            File.WriteAllText(Copy + ".4", "left over");

            var listed = Search("1042");

            Assert.Empty(messages);
            Assert.Equal(11, listed.Count);
            WaitForDelayedDelete();
        }

        [Fact]
        public void ASecondSearchWithinTenSecondsKeepsItsCopiesForItsOwnTenSeconds()
        {
            WriteTraces(i => new[] { Line("1042", Day) });

            Search("1042");
            Thread.Sleep(8000);
            var listed = Search("1042");
            // At 11 seconds the first search's 10 seconds are over, yet copies remain because the
            // second search restarted its own wait.
            Thread.Sleep(3000);

            Assert.Equal(11, listed.Count);
            Assert.True(AnyCopy());
            WaitForDelayedDelete();
            Assert.False(AnyCopy());
        }

        [Fact]
        public void AtMostTwoItemsCanBeChecked()
        {
            var list = Find<CheckedListBox>("checkedListBox1");

            list.SetItemChecked(0, true);
            list.SetItemChecked(1, true);
            // A third check is refused, but unchecking item 0 frees a place for item 2.
            list.SetItemChecked(2, true);
            Assert.Equal(new[] { 0, 1 }, list.CheckedIndices.Cast<int>());

            list.SetItemChecked(0, false);
            list.SetItemChecked(2, true);
            Assert.Equal(new[] { 1, 2 }, list.CheckedIndices.Cast<int>());
        }
    }
}

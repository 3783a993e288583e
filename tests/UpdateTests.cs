/*
 * Runs the updater's Form1 on a real message loop and checks three outcomes: the order of texts
 * shown in label1, which listed files were downloaded, and whether the main program started,
 * judged by its log file appearing. The cases are a full update, closing at once, an unreachable
 * file list, and a failed first download.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Update.Tests
{
    // Needs the stand-in update server on 127.0.0.1:8011 and the stand-in main program beside Tests.exe (tests/run.sh).
    public class UpdateTests
    {
        /// <summary>
        /// Files as the update server serves them, found relative to the test output folder;
        /// downloaded copies are compared against these by text.
        /// </summary>
        static readonly string Served = Path.Combine(Application.StartupPath, "../../../../stubs/server/UpdateWater");
        static readonly string Log = Path.Combine(Application.StartupPath, "main-program.log");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and removes
        /// any log, a.txt or data folder an earlier test left behind, which could otherwise make a
        /// later test pass.
        /// </summary>
        public UpdateTests()
        {
            File.Delete(Log);
            File.Delete(Path.Combine(Application.StartupPath, "a.txt"));
            if (Directory.Exists(Path.Combine(Application.StartupPath, "data")))
                Directory.Delete(Path.Combine(Application.StartupPath, "data"), true);
        }

        static void AssertMainProgramStarted()
        {
            // Polls up to 50 times at 100 ms, giving the main program about five seconds to start
            // and write its log.
            for (int i = 0; i < 50 && !File.Exists(Log); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Log), "the stand-in main program did not start");
        }

        [Fact]
        public void UpdateDownloadsListedFilesThenStartsMainProgram()
        {
            var form = new Form1();
            var label = form.Controls["label1"];
            var texts = new List<string>();
            // Every change is recorded in order, so the whole progress sequence is checked and not
            // only the final text.
            label.TextChanged += (s, e) => texts.Add(label.Text);

            // Application.Run returns only once the form closes, so the assertions below see the
            // finished update.
            Application.Run(form);

            Assert.Equal(new[] { "总共需要更新2个文件", "正在更新第1个文件", "正在更新第2个文件", "升级成功" }, texts);
            foreach (var file in new[] { "a.txt", "data/b.txt" })
                Assert.Equal(File.ReadAllText(Path.Combine(Served, file)), File.ReadAllText(Path.Combine(Application.StartupPath, file)));
            AssertMainProgramStarted();
        }

        [Fact]
        public void ClosingBeforeTheEndCancelsAndStartsMainProgram()
        {
            var form = new Form1();
            var label = form.Controls["label1"];
            // Closing as soon as the form is first shown interrupts the update before any file is
            // written.
            form.Shown += (s, e) => form.Close();

            Application.Run(form);

            Assert.Equal("升级操作被取消", label.Text);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "a.txt")));
            AssertMainProgramStarted();
        }

        [Fact]
        public void UnreachableFilelistShowsFailureAndClosingStartsMainProgram()
        {
            // The stand-in server answers 404 for the file list while it is moved away.
            string list = Path.Combine(Served, "Filelist.txt");
            // While the list is moved aside the download of it fails; the finally block moves it
            // back even if an assertion throws.
            File.Move(list, list + ".away");
            try
            {
                var form = new Form1();
                var label = form.Controls["label1"];
                string shown = null;
                // Records the label as it stands when the form is first shown, just before closing
                // it.
                form.Shown += (s, e) => { shown = label.Text; form.Close(); };

                Application.Run(form);

                Assert.Equal("升级失败", shown);
                AssertMainProgramStarted();
            }
            finally
            {
                File.Move(list + ".away", list);
            }
        }

        [Fact]
        public void FailedDownloadStopsUpdateWithoutStartingMainProgram()
        {
            // A folder where the first listed file goes: the download fails, Download_File shows its message box.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "a.txt"));
            try
            {
                var form = new Form1();
                var label = form.Controls["label1"];
                var texts = new List<string>();
                label.TextChanged += (s, e) =>
                {
                    texts.Add(label.Text);
                    // BeginInvoke defers Close until this handler has returned, instead of closing
                    // the form from inside its own label's event.
                    if (label.Text == "升级失败") form.BeginInvoke((MethodInvoker)form.Close);
                };
                var boxCloser = new System.Windows.Forms.Timer { Interval = 100 };
                // Every 100 ms closes any open form other than the updater, such as a dialog, so
                // Application.Run is not left waiting on it.
                boxCloser.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) box.Close(); };
                boxCloser.Start();

                Application.Run(form);
                boxCloser.Stop();

                Assert.Equal(new[] { "总共需要更新2个文件", "正在更新第1个文件", "升级失败" }, texts);
                // The second listed file belongs in data, so no data folder shows the update
                // stopped after the first failure.
                Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "data")));
                // Waits a second so that a late start of the main program would still be caught.
                Thread.Sleep(1000);
                Assert.False(File.Exists(Log), "the main program started after a failed download");
            }
            finally
            {
                // The folder made before the try is removed even on failure, so later tests can
                // write a.txt again.
                Directory.Delete(Path.Combine(Application.StartupPath, "a.txt"));
            }
        }
    }
}

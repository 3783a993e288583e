using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Update.Tests
{
    // Needs the stand-in update server on 127.0.0.1:8011 and the stand-in main program beside Tests.exe (tests/run.sh).
    public class UpdateTests
    {
        static readonly string Served = Path.Combine(Application.StartupPath, "../../../../stubs/server/UpdateWater");
        static readonly string Log = Path.Combine(Application.StartupPath, "main-program.log");

        public UpdateTests()
        {
            File.Delete(Log);
            File.Delete(Path.Combine(Application.StartupPath, "a.txt"));
            if (Directory.Exists(Path.Combine(Application.StartupPath, "data")))
                Directory.Delete(Path.Combine(Application.StartupPath, "data"), true);
        }

        static void AssertMainProgramStarted()
        {
            for (int i = 0; i < 50 && !File.Exists(Log); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Log), "the stand-in main program did not start");
        }

        [Fact]
        public void UpdateDownloadsListedFilesThenStartsMainProgram()
        {
            var form = new Form1();
            var label = form.Controls["label1"];
            var texts = new List<string>();
            label.TextChanged += (s, e) => texts.Add(label.Text);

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
            form.Shown += (s, e) => form.Close();

            Application.Run(form);

            Assert.Equal("升级操作被取消", label.Text);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "a.txt")));
            AssertMainProgramStarted();
        }
    }
}

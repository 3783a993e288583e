/*
 * Runs an updater window that reads a '#'-separated list of remote URL and relative local path
 * pairs, then uses a 20 ms timer to advance the progress bar, pausing at evenly spaced values to
 * download each pair into the program directory. When the bar is full, or when the user closes the
 * window early, it starts the main program and exits; after a failed download, closing starts
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;
namespace Update
{
    public partial class Form1
    {
        private IContainer components = null;
        /// <summary>
        /// Index of the last list entry, so (ArrCount + 1) / 2 is the file count:
        /// "u1#a.dll#u2#b.dll" gives 4 parts, ArrCount 3 and 2 files.
        /// </summary>
        private int ArrCount = 0;
        String[] ArrUrl;
        /// <summary>
        /// Set once the update ends either way, so Closing does not start the main program a second
        /// time.
        /// </summary>
        private bool finished = false;
        public Form1()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            byte[] Buffer = new byte[38192];   //申请字节数组空间
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["FilelistUrl"]);    //创建自己的HttpWebRequest对象
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();    //获取Response对象
                System.IO.Stream httpResponseStream = httpResponse.GetResponseStream();   //获取响应字节流
                int i = 0, n;   //读入字节
                while (i < Buffer.Length && (n = httpResponseStream.Read(Buffer, i, Buffer.Length - i)) > 0) i += n;
                string Filelist = Encoding.Default.GetString(Buffer, 0, i);   //把字节类型转换为字符类型
                httpResponseStream.Close();
                ArrUrl = Filelist.Split('#');
                ArrCount = ArrUrl.Length - 1;
            }
            catch (WebException)
            {
                label1.Text = "升级失败";     //取不到文件列表：不启动定时器，关闭窗口时启动主程序
                return;
            }
            timer1.Interval = 20;     //初始化定时器
            timer1.Start();      //启动定时器
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value += 1;
                if (progressBar1.Value == 1)
                {
                    label1.Text = "总共需要更新" + ((ArrCount + 1) / 2) + "个文件";
                }
                for (int j = 0; j < (ArrCount + 1) / 2; j++)
                {
                    // With the default maximum of 100 and 2 files, the step is 100 / 3 = 33, so
                    // file 1 downloads at 33 and file 2 at 66.
                    if (progressBar1.Value == progressBar1.Maximum / ((ArrCount + 1) / 2 + 1) * (j + 1))
                    {
                        label1.Text = "正在更新第" + (j + 1) + "个文件";
                        timer1.Stop();     //更换文件暂停进度条
                        // Even entries are remote URLs; odd entries are local paths relative to
                        // the startup directory.
                        String LocalFile = Application.StartupPath + "//" + ArrUrl[2 * j + 1].Trim();
                        bool Inside = Path.GetFullPath(LocalFile).StartsWith(Path.GetFullPath(Application.StartupPath + "//"), StringComparison.Ordinal);   //文件须在程序目录之内
                        String[] PathParts = ArrUrl[2 * j + 1].Split('/');
                        // For a nested path like "plugins/a.dll" the folder "plugins" is created
                        // first; a plain file name needs no folder.
                        if (Inside && PathParts.Length > 1)
                        {
                            String Folder = String.Join("/", PathParts, 0, PathParts.Length - 1);
                            if (!System.IO.Directory.Exists(Application.StartupPath + "\\\\" + Folder))
                            {
                                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\\\" + Folder.Trim());
                            }
                        }
                        DownloadFile Dlfile = new DownloadFile();
                        // The download runs synchronously on the UI thread while the timer is
                        // stopped; on failure the timer stays stopped, so the bar never fills.
                        if (!Inside || !Dlfile.Download_File(ArrUrl[2 * j], LocalFile))
                        {
                            finished = true;     //文件不在程序目录之内或下载失败：停止升级，不启动只更新了一部分的主程序
                            label1.Text = "升级失败";
                            return;
                        }
                        timer1.Start();      //继续进度条
                    }
                }
                if (progressBar1.Value == 90)
                {
                    label1.Text = "升级成功";
                }
            }
            else
            {
                // Reached only after every download succeeded, because a failure leaves the timer
                // stopped.
                finished = true;
                System.Diagnostics.Process.Start(Application.StartupPath + "/玛克水印软件.exe");
                Application.Exit();
            }
        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (finished)
            {
                return;
            }
            label1.Text = "升级操作被取消";
            finished = true;     //Application.Exit 会再次引发 Closing 事件
            System.Diagnostics.Process.Start(Application.StartupPath + "/玛克水印软件.exe");
            Application.Exit();
        }
    }

}

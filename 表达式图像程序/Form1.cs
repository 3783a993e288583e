/*
 * Main window whose only control, a help button, opens a pictureHelp window and brings it forward
 * on later clicks instead of opening another. Two static fields are shared with the help window:
 * form1 holds the most recently constructed main window, and pictureHelpCreated tells whether a
 * help window is open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace 表达式图像程序
{
	/// <summary>
	/// 主窗口，程序从这里开始运行
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 正在运行的主窗口，帮助窗口关闭时激活它
		/// </summary>
		public static Form1 form1;
		/// <summary>
		/// 帮助窗口已经打开时为 true，这时不再打开第二个帮助窗口
		/// </summary>
		public static bool pictureHelpCreated = false;
		private pictureHelp help;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Each new Form1 overwrites this, so it refers to the latest instance.
			form1 = this;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "帮助";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.button1);
			this.Name = "Form1";
			this.Text = "表达式图像程序";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		#region 窗体事件处理函数
		private void button1_Click(object sender, System.EventArgs e)
		{
			//帮助窗口没有打开时新建并显示它，已经打开时把它提到前面
			if (!pictureHelpCreated)
			{
				help = new pictureHelp();
				help.Show();
				// This method never clears the flag, so later clicks take the else branch until
				// something else resets it.
				pictureHelpCreated = true;
			}
			else
			{
				help.Activate();
			}
		}
		#endregion
	}
}

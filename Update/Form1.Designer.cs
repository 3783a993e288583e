#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Update
{
    public partial class Form1 : Form
    {
        private ProgressBar progressBar1;
        private Timer timer1;
        private Label label1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        	this.progressBar1 = new System.Windows.Forms.ProgressBar();
        	this.timer1 = new System.Windows.Forms.Timer(this.components);
        	this.label1 = new System.Windows.Forms.Label();
        	this.SuspendLayout();
        	// 
        	// progressBar1
        	// 
        	this.progressBar1.Location = new System.Drawing.Point(12, 21);
        	this.progressBar1.Name = "progressBar1";
        	this.progressBar1.Size = new System.Drawing.Size(310, 23);
        	this.progressBar1.TabIndex = 0;
        	// 
        	// timer1
        	// 
        	this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        	// 
        	// label1
        	// 
        	this.label1.AutoSize = true;
        	this.label1.BackColor = System.Drawing.SystemColors.Desktop;
        	this.label1.Location = new System.Drawing.Point(12, 59);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(41, 12);
        	this.label1.TabIndex = 1;
        	this.label1.Text = "label1";
        	// 
        	// Form1
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackgroundImage = global::Update.Properties.Resources.progress;
        	this.ClientSize = new System.Drawing.Size(334, 80);
        	this.Controls.Add(this.label1);
        	this.Controls.Add(this.progressBar1);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.MinimizeBox = false;
        	this.Name = "Form1";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "码克水印软件-升级程序";
        	this.TopMost = true;
        	this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
    }
}

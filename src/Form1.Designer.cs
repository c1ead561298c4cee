using System.Windows.Forms;
namespace stock
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.click_label1 = new System.Windows.Forms.Label();
            this.display_lable = new System.Windows.Forms.Label();
            this.dis_msg_tip = new System.Windows.Forms.ToolTip(this.components);
            this.reflash_timer_main = new System.Windows.Forms.Timer(this.components);
            this.show_toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.desktop_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.outToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // click_label1
            // 
            this.click_label1.AutoSize = true;
            this.click_label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.click_label1.Location = new System.Drawing.Point(25, 12);
            this.click_label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.click_label1.Name = "click_label1";
            this.click_label1.Size = new System.Drawing.Size(22, 15);
            this.click_label1.TabIndex = 0;
            this.click_label1.Text = "◆";
            this.click_label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.click_label1_MouseClick);
            this.click_label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.click_label1_MouseDoubleClick);
            this.click_label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.click_label1_MouseDown);
            this.click_label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.click_label1_MouseMove);
            this.click_label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.click_label1_MouseUp);
            // 
            // display_lable
            // 
            this.display_lable.AutoSize = true;
            this.display_lable.BackColor = System.Drawing.SystemColors.Control;
            this.display_lable.ForeColor = System.Drawing.Color.Black;
            this.display_lable.Location = new System.Drawing.Point(55, 12);
            this.display_lable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.display_lable.Name = "display_lable";
            this.display_lable.Size = new System.Drawing.Size(255, 15);
            this.display_lable.TabIndex = 1;
            this.display_lable.Text = "sz000000 : 00.00(00.00%  00.00)";
            // 
            // reflash_timer_main
            // 
            this.reflash_timer_main.Interval = 500;
            this.reflash_timer_main.Tick += new System.EventHandler(this.reflash_timer_main_Tick);
            // 
            // show_toolTip1
            // 
            this.show_toolTip1.IsBalloon = true;
            // 
            // desktop_notifyIcon
            // 
            this.desktop_notifyIcon.BalloonTipText = "股票桌面隐身软件";
            this.desktop_notifyIcon.BalloonTipTitle = "STOCK";
            this.desktop_notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.desktop_notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("desktop_notifyIcon.Icon")));
            this.desktop_notifyIcon.Text = "股票桌面隐身软件";
            this.desktop_notifyIcon.Visible = true;
            this.desktop_notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.desktop_notifyIcon_MouseClick);
            this.desktop_notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.desktop_notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 28);
            // 
            // outToolStripMenuItem
            // 
            this.outToolStripMenuItem.Name = "outToolStripMenuItem";
            this.outToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.outToolStripMenuItem.Text = "退出";
            this.outToolStripMenuItem.Click += new System.EventHandler(this.outToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 36);
            this.ControlBox = false;
            this.Controls.Add(this.display_lable);
            this.Controls.Add(this.click_label1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label click_label1;
        private Label display_lable;
        private ToolTip dis_msg_tip;
        private Timer reflash_timer_main;
        private ToolTip show_toolTip1;
        private NotifyIcon desktop_notifyIcon;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem outToolStripMenuItem;
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace WedgeShots
{
    partial class MainMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.detailLabel = new System.Windows.Forms.Label();
            this.receiveTimer = new System.Windows.Forms.Timer(this.components);
            this.minimizeIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.minimizeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyDisplayButton = new System.Windows.Forms.Button();
            this.specifiedTimer = new System.Windows.Forms.Timer(this.components);
            this.deleteTimer = new System.Windows.Forms.Timer(this.components);
            this.specifiedDisplayButton = new System.Windows.Forms.Button();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.LoginButton = new System.Windows.Forms.Button();
            this.ConfigButton = new System.Windows.Forms.Button();
            this.AccountButton = new System.Windows.Forms.Button();
            this.AboutButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.minimizeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailLabel
            // 
            this.detailLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.detailLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.detailLabel.Location = new System.Drawing.Point(25, 275);
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Size = new System.Drawing.Size(575, 30);
            this.detailLabel.TabIndex = 7;
            this.detailLabel.Text = "ポートのオープンに失敗しました";
            this.detailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receiveTimer
            // 
            this.receiveTimer.Interval = 1;
            this.receiveTimer.Tick += new System.EventHandler(this.ReceiveTimer_Tick);
            // 
            // minimizeIcon
            // 
            this.minimizeIcon.ContextMenuStrip = this.minimizeMenu;
            this.minimizeIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("minimizeIcon.Icon")));
            this.minimizeIcon.Text = "WedgeShots for HW";
            this.minimizeIcon.Visible = true;
            this.minimizeIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MinimizeIcon_MouseDoubleClick);
            // 
            // minimizeMenu
            // 
            this.minimizeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.endToolStripMenuItem});
            this.minimizeMenu.Name = "minimizeMenu";
            this.minimizeMenu.Size = new System.Drawing.Size(99, 48);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.openToolStripMenuItem.Text = "開く";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // endToolStripMenuItem
            // 
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            this.endToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.endToolStripMenuItem.Text = "終了";
            this.endToolStripMenuItem.Click += new System.EventHandler(this.EndToolStripMenuItem_Click_1);
            // 
            // historyDisplayButton
            // 
            this.historyDisplayButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.historyDisplayButton.Location = new System.Drawing.Point(295, 100);
            this.historyDisplayButton.Name = "historyDisplayButton";
            this.historyDisplayButton.Size = new System.Drawing.Size(150, 80);
            this.historyDisplayButton.TabIndex = 2;
            this.historyDisplayButton.Text = "読み取り\r\n履歴表示";
            this.historyDisplayButton.UseVisualStyleBackColor = true;
            this.historyDisplayButton.Click += new System.EventHandler(this.historyDisplayButton_Click);
            // 
            // specifiedTimer
            // 
            this.specifiedTimer.Interval = 60000;
            this.specifiedTimer.Tick += new System.EventHandler(this.specifiedTimer_Tick);
            // 
            // deleteTimer
            // 
            this.deleteTimer.Enabled = true;
            this.deleteTimer.Interval = 3600000;
            this.deleteTimer.Tick += new System.EventHandler(this.deleteTimer_Tick);
            // 
            // specifiedDisplayButton
            // 
            this.specifiedDisplayButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.specifiedDisplayButton.Location = new System.Drawing.Point(295, 185);
            this.specifiedDisplayButton.Name = "specifiedDisplayButton";
            this.specifiedDisplayButton.Size = new System.Drawing.Size(150, 80);
            this.specifiedDisplayButton.TabIndex = 3;
            this.specifiedDisplayButton.Text = "指定時刻撮影\r\n履歴表示";
            this.specifiedDisplayButton.UseVisualStyleBackColor = true;
            this.specifiedDisplayButton.Click += new System.EventHandler(this.specifiedDisplayButton_Click);
            // 
            // serialPort
            // 
            this.serialPort.ReadBufferSize = 32768;
            this.serialPort.ReadTimeout = 1000;
            // 
            // LoginButton
            // 
            this.LoginButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LoginButton.Location = new System.Drawing.Point(295, 15);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(150, 80);
            this.LoginButton.TabIndex = 1;
            this.LoginButton.Text = "ログイン";
            this.LoginButton.UseVisualStyleBackColor = true;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // ConfigButton
            // 
            this.ConfigButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ConfigButton.Location = new System.Drawing.Point(450, 100);
            this.ConfigButton.Name = "ConfigButton";
            this.ConfigButton.Size = new System.Drawing.Size(150, 80);
            this.ConfigButton.TabIndex = 5;
            this.ConfigButton.Text = "設定";
            this.ConfigButton.UseVisualStyleBackColor = true;
            this.ConfigButton.Click += new System.EventHandler(this.ConfigButton_Click);
            // 
            // AccountButton
            // 
            this.AccountButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AccountButton.Location = new System.Drawing.Point(450, 15);
            this.AccountButton.Name = "AccountButton";
            this.AccountButton.Size = new System.Drawing.Size(150, 80);
            this.AccountButton.TabIndex = 4;
            this.AccountButton.Text = "アカウント管理";
            this.AccountButton.UseVisualStyleBackColor = true;
            this.AccountButton.Click += new System.EventHandler(this.AccountButton_Click);
            // 
            // AboutButton
            // 
            this.AboutButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AboutButton.Location = new System.Drawing.Point(450, 185);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(150, 80);
            this.AboutButton.TabIndex = 6;
            this.AboutButton.Text = "About";
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // startButton
            // 
            this.startButton.BackgroundImage = global::WedgeShots.Properties.Resources.開始;
            this.startButton.Font = new System.Drawing.Font("MS UI Gothic", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.startButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startButton.Location = new System.Drawing.Point(25, 15);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(250, 250);
            this.startButton.TabIndex = 0;
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 316);
            this.Controls.Add(this.AboutButton);
            this.Controls.Add(this.AccountButton);
            this.Controls.Add(this.ConfigButton);
            this.Controls.Add(this.LoginButton);
            this.Controls.Add(this.specifiedDisplayButton);
            this.Controls.Add(this.historyDisplayButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.detailLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WedgeShots";
            this.Load += new System.EventHandler(this.MainManu_Load);
            this.Shown += new System.EventHandler(this.MainManu_Shown);
            this.minimizeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Label detailLabel;
        private Button startButton;
        private Timer receiveTimer;
        private NotifyIcon minimizeIcon;
        private ContextMenuStrip minimizeMenu;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem endToolStripMenuItem;
        private Button historyDisplayButton;
        private Timer specifiedTimer;
        /// <summary>
        /// trueならアプリを表示中、falseなら表示していない
        /// </summary>
        private bool tickEnd = true;
        private Timer deleteTimer;
        private Button specifiedDisplayButton;
        private System.IO.Ports.SerialPort serialPort;
        private Button LoginButton;

        private Button ConfigButton;
        private Button AccountButton;
        private Button AboutButton;
        public static bool trialFlag = true;
        private int trialTimes = 30;
    }
}

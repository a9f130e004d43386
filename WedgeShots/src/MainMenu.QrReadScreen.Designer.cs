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
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.labelBaseClear = new System.Windows.Forms.Label();
            this.labelBaseColor = new System.Windows.Forms.Label();
            this.labelBaseMake = new System.Windows.Forms.Label();
            this.labelBaseName = new System.Windows.Forms.Label();
            this.labelBaseClassification = new System.Windows.Forms.Label();
            this.labelBaseVisionLimit = new System.Windows.Forms.Label();
            this.tabControlMenu = new System.Windows.Forms.TabControl();
            this.tabPageRead = new System.Windows.Forms.TabPage();
            this.pictureBoxResultImage = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.settingWatcher = new System.IO.FileSystemWatcher();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.labelBaseQty = new System.Windows.Forms.Label();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.tabPageScan = new System.Windows.Forms.TabPage();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelSerialNo = new System.Windows.Forms.Label();
            this.labelQty = new System.Windows.Forms.Label();
            this.pictureBoxContainer = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogo2 = new System.Windows.Forms.PictureBox();
            this.labelOrderNo = new System.Windows.Forms.Label();
            this.labelProductNo = new System.Windows.Forms.Label();
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxAlarm = new System.Windows.Forms.TextBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControlMenu.SuspendLayout();
            this.tabPageRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingWatcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.tabPageScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo2)).BeginInit();
            this.tabPageStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBaseClear
            // 
            this.labelBaseClear.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseClear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseClear.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseClear.ForeColor = System.Drawing.Color.White;
            this.labelBaseClear.Location = new System.Drawing.Point(587, 76);
            this.labelBaseClear.Name = "labelBaseClear";
            this.labelBaseClear.Size = new System.Drawing.Size(87, 27);
            this.labelBaseClear.Text = "クリア";
            this.labelBaseClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBaseColor
            // 
            this.labelBaseColor.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseColor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseColor.ForeColor = System.Drawing.Color.White;
            this.labelBaseColor.Location = new System.Drawing.Point(56, 76);
            this.labelBaseColor.Name = "labelBaseColor";
            this.labelBaseColor.Size = new System.Drawing.Size(136, 27);
            this.labelBaseColor.Text = "蔵書印 / 濃度 / 色";
            this.labelBaseColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBaseMake
            // 
            this.labelBaseMake.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseMake.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseMake.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseMake.ForeColor = System.Drawing.Color.White;
            this.labelBaseMake.Location = new System.Drawing.Point(433, 46);
            this.labelBaseMake.Name = "labelBaseMake";
            this.labelBaseMake.Size = new System.Drawing.Size(241, 27);
            this.labelBaseMake.Text = "蔵書印 / 国名または製造社名";
            this.labelBaseMake.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBaseName
            // 
            this.labelBaseName.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseName.ForeColor = System.Drawing.Color.White;
            this.labelBaseName.Location = new System.Drawing.Point(56, 47);
            this.labelBaseName.Name = "labelBaseName";
            this.labelBaseName.Size = new System.Drawing.Size(195, 27);
            this.labelBaseName.Text = "蔵書印 / 型式または内容品";
            this.labelBaseName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBaseClassification
            // 
            this.labelBaseClassification.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseClassification.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseClassification.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseClassification.ForeColor = System.Drawing.Color.White;
            this.labelBaseClassification.Location = new System.Drawing.Point(494, 76);
            this.labelBaseClassification.Name = "labelBaseClassification";
            this.labelBaseClassification.Size = new System.Drawing.Size(79, 27);
            this.labelBaseClassification.Text = "処置";
            this.labelBaseClassification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBaseVisionLimit
            // 
            this.labelBaseVisionLimit.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseVisionLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseVisionLimit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseVisionLimit.ForeColor = System.Drawing.Color.White;
            this.labelBaseVisionLimit.Location = new System.Drawing.Point(252, 46);
            this.labelBaseVisionLimit.Name = "labelBaseVisionLimit";
            this.labelBaseVisionLimit.Size = new System.Drawing.Size(171, 27);
            this.labelBaseVisionLimit.Text = "蔵書印 / 視力限界/ φm";
            this.labelBaseVisionLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControlMenu
            // 
            this.tabControlMenu.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControlMenu.Controls.Add(this.tabPageRead);
            this.tabControlMenu.Controls.Add(this.tabPageScan);
            this.tabControlMenu.Controls.Add(this.tabPageStart);
            this.tabControlMenu.Font = new System.Drawing.Font("BIZ UDPGothic", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControlMenu.Location = new System.Drawing.Point(0, 0);
            this.tabControlMenu.Name = "tabControlMenu";
            this.tabControlMenu.SelectedIndex = 0;
            this.tabControlMenu.Size = new System.Drawing.Size(930, 615);
            this.tabControlMenu.TabIndex = 0;
            this.tabControlMenu.SelectedIndexChanged += new System.EventHandler(this.tabControlMenu_SelectedIndexChanged);
            // 
            // tabPageRead
            // 
            this.tabPageRead.Controls.Add(this.pictureBoxResultImage);
            this.tabPageRead.Controls.Add(this.labelStatus);
            this.tabPageRead.Controls.Add(this.pictureBoxRight);
            this.tabPageRead.Controls.Add(this.labelBaseQty);
            this.tabPageRead.Controls.Add(this.pictureBoxLeft);
            this.tabPageRead.Controls.Add(this.labelBaseName);
            this.tabPageRead.Controls.Add(this.labelBaseMake);
            this.tabPageRead.Controls.Add(this.labelBaseColor);
            this.tabPageRead.Controls.Add(this.labelBaseClear);
            this.tabPageRead.Controls.Add(this.labelBaseClassification);
            this.tabPageRead.Controls.Add(this.labelBaseVisionLimit);
            this.tabPageRead.Location = new System.Drawing.Point(4, 4);
            this.tabPageRead.Name = "tabPageRead";
            this.tabPageRead.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRead.Size = new System.Drawing.Size(922, 599);
            this.tabPageRead.TabIndex = 0;
            this.tabPageRead.Text = "読取結果表示";
            this.tabPageRead.UseVisualStyleBackColor = true;
            // 
            // pictureBoxResultImage
            // 
            this.pictureBoxResultImage.BackColor = System.Drawing.Color.Silver;
            this.pictureBoxResultImage.Image = global::WedgeShots.Properties.Resources.開始;
            this.pictureBoxResultImage.Location = new System.Drawing.Point(56, 137);
            this.pictureBoxResultImage.Name = "pictureBoxResultImage";
            this.pictureBoxResultImage.Size = new System.Drawing.Size(811, 409);
            this.pictureBoxResultImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxResultImage.TabIndex = 17;
            this.pictureBoxResultImage.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("MS UI Gothic", 16.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelStatus.Location = new System.Drawing.Point(386, 647);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(145, 22);
            this.labelStatus.Text = "■ログ情報■";
            // 
            // settingWatcher
            // 
            this.settingWatcher.SynchronizingObject = this;
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = global::WedgeShots.Properties.Resources.right_arrow_64;
            this.pictureBoxRight.Location = new System.Drawing.Point(698, 3);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(169, 67);
            this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRight.TabIndex = 16;
            this.pictureBoxRight.TabStop = false;
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            // 
            // labelBaseQty
            // 
            this.labelBaseQty.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelBaseQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBaseQty.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelBaseQty.ForeColor = System.Drawing.Color.White;
            this.labelBaseQty.Location = new System.Drawing.Point(193, 76);
            this.labelBaseQty.Name = "labelBaseQty";
            this.labelBaseQty.Size = new System.Drawing.Size(193, 27);
            this.labelBaseQty.Text = "蔵書印 / 数量";
            this.labelBaseQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = global::WedgeShots.Properties.Resources.left_arrow_64;
            this.pictureBoxLeft.Location = new System.Drawing.Point(20, 3);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(169, 67);
            this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLeft.TabIndex = 15;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            // 
            // tabPageScan
            // 
            this.tabPageScan.BackColor = System.Drawing.Color.SlateGray;
            this.tabPageScan.Controls.Add(this.labelProductNo);
            this.tabPageScan.Controls.Add(this.labelOrderNo);
            this.tabPageScan.Controls.Add(this.pictureBoxLogo2);
            this.tabPageScan.Controls.Add(this.labelSerialNo);
            this.tabPageScan.Controls.Add(this.labelQty);
            this.tabPageScan.Controls.Add(this.pictureBoxContainer);
            this.tabPageScan.Controls.Add(this.labelDescription);
            this.tabPageScan.Location = new System.Drawing.Point(4, 4);
            this.tabPageScan.Name = "tabPageScan";
            this.tabPageScan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScan.Size = new System.Drawing.Size(922, 599);
            this.tabPageScan.TabIndex = 1;
            this.tabPageScan.Text = "QRコード読取";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDescription.ForeColor = System.Drawing.Color.White;
            this.labelDescription.Location = new System.Drawing.Point(227, 382);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(453, 30);
            this.labelDescription.Text = "QRコードをスキャンしてください。";
            // 
            // labelSerialNo
            // 
            this.labelSerialNo.AutoSize = true;
            this.labelSerialNo.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSerialNo.ForeColor = System.Drawing.Color.White;
            this.labelSerialNo.Location = new System.Drawing.Point(333, 110);
            this.labelSerialNo.Name = "labelSerialNo";
            this.labelSerialNo.Size = new System.Drawing.Size(16, 30);
            this.labelSerialNo.Text = " ";
            // 
            // labelQty
            // 
            this.labelQty.AutoSize = true;
            this.labelQty.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelQty.ForeColor = System.Drawing.Color.White;
            this.labelQty.Location = new System.Drawing.Point(333, 173);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new System.Drawing.Size(16, 30);
            this.labelQty.Text = " ";
            // 
            // pictureBoxContainer
            // 
            this.pictureBoxContainer.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxContainer.Image")));
            this.pictureBoxContainer.Location = new System.Drawing.Point(56, 374);
            this.pictureBoxContainer.Name = "pictureBoxContainer";
            this.pictureBoxContainer.Size = new System.Drawing.Size(811, 170);
            this.pictureBoxContainer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxContainer.TabIndex = 7;
            this.pictureBoxContainer.TabStop = false;
            // 
            // pictureBoxLogo2
            // 
            this.pictureBoxLogo2.Image = global::WedgeShots.Properties.Resources.SOLRIVIO_logo2;
            this.pictureBoxLogo2.Location = new System.Drawing.Point(687, 526);
            this.pictureBoxLogo2.Name = "pictureBoxLogo2";
            this.pictureBoxLogo2.Size = new System.Drawing.Size(169, 67);
            this.pictureBoxLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo2.TabIndex = 19;
            this.pictureBoxLogo2.TabStop = false;
            // 
            // labelOrderNo
            // 
            this.labelOrderNo.AutoSize = true;
            this.labelOrderNo.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOrderNo.ForeColor = System.Drawing.Color.White;
            this.labelOrderNo.Location = new System.Drawing.Point(333, 236);
            this.labelOrderNo.Name = "labelOrderNo";
            this.labelOrderNo.Size = new System.Drawing.Size(16, 30);
            this.labelOrderNo.Text = " ";
            // 
            // labelProductNo
            // 
            this.labelProductNo.AutoSize = true;
            this.labelProductNo.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProductNo.ForeColor = System.Drawing.Color.White;
            this.labelProductNo.Location = new System.Drawing.Point(333, 299);
            this.labelProductNo.Name = "labelProductNo";
            this.labelProductNo.Size = new System.Drawing.Size(16, 30);
            this.labelProductNo.Text = " ";
            // 
            // tabPageStart
            // 
            this.tabPageStart.Controls.Add(this.pictureBoxLogo);
            this.tabPageStart.Controls.Add(this.pictureBox1);
            this.tabPageStart.Controls.Add(this.textBoxAlarm);
            this.tabPageStart.Location = new System.Drawing.Point(4, 4);
            this.tabPageStart.Name = "tabPageStart";
            this.tabPageStart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStart.Size = new System.Drawing.Size(922, 599);
            this.tabPageStart.TabIndex = 2;
            this.tabPageStart.Text = "スタート";
            this.tabPageStart.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WedgeShots.Properties.Resources.SOLRIVIO_logo2;
            this.pictureBox1.Location = new System.Drawing.Point(256, 455);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(408, 133);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxAlarm
            // 
            this.textBoxAlarm.Location = new System.Drawing.Point(56, 56);
            this.textBoxAlarm.Multiline = true;
            this.textBoxAlarm.Name = "textBoxAlarm";
            this.textBoxAlarm.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxAlarm.Size = new System.Drawing.Size(817, 385);
            this.textBoxAlarm.TabIndex = 0;
            this.textBoxAlarm.TextChanged += new System.EventHandler(this.textBoxAlarm_TextChanged);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::WedgeShots.Properties.Resources.SOLRIVIO_logo;
            this.pictureBoxLogo.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(275, 37);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 20;
            this.pictureBoxLogo.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 650);
            this.Controls.Add(this.tabControlMenu);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "MainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLRIVIO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainMenu_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainMenu_KeyDown);
            this.tabControlMenu.ResumeLayout(false);
            this.tabPageRead.ResumeLayout(false);
            this.tabPageRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingWatcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.tabPageScan.ResumeLayout(false);
            this.tabPageScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo2)).EndInit();
            this.tabPageStart.ResumeLayout(false);
            this.tabPageStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label labelBaseClear;
        private System.Windows.Forms.Label labelBaseColor;
        private System.Windows.Forms.Label labelBaseMake;
        private System.Windows.Forms.Label labelBaseName;
        private System.Windows.Forms.Label labelBaseClassification;
        private System.Windows.Forms.Label labelBaseVisionLimit;
        private System.Windows.Forms.TabControl tabControlMenu;
        private System.Windows.Forms.TabPage tabPageRead;
        private System.Windows.Forms.PictureBox pictureBoxResultImage;
        private System.Windows.Forms.Label labelStatus;
        private System.IO.FileSystemWatcher settingWatcher;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.TabPage tabPageScan;
        private System.Windows.Forms.Label labelBaseQty;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.PictureBox pictureBoxLogo2;
        private System.Windows.Forms.Label labelSerialNo;
        private System.Windows.Forms.Label labelQty;
        private System.Windows.Forms.PictureBox pictureBoxContainer;
        private System.Windows.Forms.TabPage tabPageStart;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBoxAlarm;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelOrderNo;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelProductNo;
    }
}

namespace WedgeShots
{
    partial class ConfigForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.scannerGroupBox = new System.Windows.Forms.GroupBox();
            this.manufacturerLabel = new System.Windows.Forms.Label();
            this.manufacturerComboBox = new System.Windows.Forms.ComboBox();
            this.portNameLabel = new System.Windows.Forms.Label();
            this.portNameTextBox = new System.Windows.Forms.TextBox();
            this.communicationSpeedLabel = new System.Windows.Forms.Label();
            this.communicationSpeedComboBox = new System.Windows.Forms.ComboBox();
            this.communicationSpeedUnitLabel = new System.Windows.Forms.Label();
            this.readModeLabel = new System.Windows.Forms.Label();
            this.readModeComboBox = new System.Windows.Forms.ComboBox();
            this.readSettingLabel = new System.Windows.Forms.Label();
            this.readBuzzerCheckBox = new System.Windows.Forms.CheckBox();
            this.readAimingCheckBox = new System.Windows.Forms.CheckBox();
            this.readVibrationCheckBox = new System.Windows.Forms.CheckBox();
            this.readLedCheckBox = new System.Windows.Forms.CheckBox();
            this.autoScanCheckBox = new System.Windows.Forms.CheckBox();
            this.preffixLabel = new System.Windows.Forms.Label();
            this.preffixTextBox = new System.Windows.Forms.TextBox();
            this.preffixButton = new System.Windows.Forms.Button();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.suffixTextBox = new System.Windows.Forms.TextBox();
            this.suffixButton = new System.Windows.Forms.Button();
            this.replace1Label = new System.Windows.Forms.Label();
            this.replaceFrom1TextBox = new System.Windows.Forms.TextBox();
            this.replace1ArrowLabel = new System.Windows.Forms.Label();
            this.replaceTo1TextBox = new System.Windows.Forms.TextBox();
            this.replace2Label = new System.Windows.Forms.Label();
            this.replaceFrom2TextBox = new System.Windows.Forms.TextBox();
            this.replace2ArrowLabel = new System.Windows.Forms.Label();
            this.replaceTo2TextBox = new System.Windows.Forms.TextBox();
            this.replace3Label = new System.Windows.Forms.Label();
            this.replaceFrom3TextBox = new System.Windows.Forms.TextBox();
            this.replace3ArrowLabel = new System.Windows.Forms.Label();
            this.replaceTo3TextBox = new System.Windows.Forms.TextBox();
            this.replaceNoteLabel = new System.Windows.Forms.Label();
            this.dataExtractionStartLabel = new System.Windows.Forms.Label();
            this.dataExtractionStartTextBox = new System.Windows.Forms.TextBox();
            this.dataExtractionStartUnitLabel = new System.Windows.Forms.Label();
            this.dataExtractionNumberLabel = new System.Windows.Forms.Label();
            this.dataExtractionNumberTextBox = new System.Windows.Forms.TextBox();
            this.dataExtractionNumberUnitLabel = new System.Windows.Forms.Label();
            this.dataGroupBox = new System.Windows.Forms.GroupBox();
            this.afterScanTakePictureCheckBox = new System.Windows.Forms.CheckBox();
            this.afterScanNumberLabel = new System.Windows.Forms.Label();
            this.afterScanNumberComboBox = new System.Windows.Forms.ComboBox();
            this.afterScanIntervalLabel = new System.Windows.Forms.Label();
            this.afterScanIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.specifiedTimeLabel = new System.Windows.Forms.Label();
            this.specifiedTimeEnable1CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime1DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable2CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime2DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable3CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime3DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable4CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime4DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable5CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime5DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedNumberLabel = new System.Windows.Forms.Label();
            this.specifiedNumberComboBox = new System.Windows.Forms.ComboBox();
            this.specifiedIntervalLabel = new System.Windows.Forms.Label();
            this.specifiedIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.pictureRotationLabel = new System.Windows.Forms.Label();
            this.pictureRotationComboBox = new System.Windows.Forms.ComboBox();
            this.savePeriodLabel = new System.Windows.Forms.Label();
            this.savePeriodComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scannerGroupBox.SuspendLayout();
            this.dataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scannerGroupBox
            // 
            this.scannerGroupBox.Controls.Add(this.dataExtractionNumberUnitLabel);
            this.scannerGroupBox.Controls.Add(this.dataExtractionNumberTextBox);
            this.scannerGroupBox.Controls.Add(this.dataExtractionNumberLabel);
            this.scannerGroupBox.Controls.Add(this.dataExtractionStartUnitLabel);
            this.scannerGroupBox.Controls.Add(this.dataExtractionStartTextBox);
            this.scannerGroupBox.Controls.Add(this.dataExtractionStartLabel);
            this.scannerGroupBox.Controls.Add(this.replaceNoteLabel);
            this.scannerGroupBox.Controls.Add(this.replaceTo3TextBox);
            this.scannerGroupBox.Controls.Add(this.replace3ArrowLabel);
            this.scannerGroupBox.Controls.Add(this.replaceFrom3TextBox);
            this.scannerGroupBox.Controls.Add(this.replace3Label);
            this.scannerGroupBox.Controls.Add(this.replaceTo2TextBox);
            this.scannerGroupBox.Controls.Add(this.replace2ArrowLabel);
            this.scannerGroupBox.Controls.Add(this.replaceFrom2TextBox);
            this.scannerGroupBox.Controls.Add(this.replace2Label);
            this.scannerGroupBox.Controls.Add(this.replaceTo1TextBox);
            this.scannerGroupBox.Controls.Add(this.replace1ArrowLabel);
            this.scannerGroupBox.Controls.Add(this.replaceFrom1TextBox);
            this.scannerGroupBox.Controls.Add(this.replace1Label);
            this.scannerGroupBox.Controls.Add(this.suffixButton);
            this.scannerGroupBox.Controls.Add(this.suffixTextBox);
            this.scannerGroupBox.Controls.Add(this.suffixLabel);
            this.scannerGroupBox.Controls.Add(this.preffixButton);
            this.scannerGroupBox.Controls.Add(this.preffixTextBox);
            this.scannerGroupBox.Controls.Add(this.preffixLabel);
            this.scannerGroupBox.Controls.Add(this.autoScanCheckBox);
            this.scannerGroupBox.Controls.Add(this.readLedCheckBox);
            this.scannerGroupBox.Controls.Add(this.readVibrationCheckBox);
            this.scannerGroupBox.Controls.Add(this.readAimingCheckBox);
            this.scannerGroupBox.Controls.Add(this.readBuzzerCheckBox);
            this.scannerGroupBox.Controls.Add(this.readSettingLabel);
            this.scannerGroupBox.Controls.Add(this.readModeComboBox);
            this.scannerGroupBox.Controls.Add(this.readModeLabel);
            this.scannerGroupBox.Controls.Add(this.communicationSpeedUnitLabel);
            this.scannerGroupBox.Controls.Add(this.communicationSpeedComboBox);
            this.scannerGroupBox.Controls.Add(this.communicationSpeedLabel);
            this.scannerGroupBox.Controls.Add(this.portNameTextBox);
            this.scannerGroupBox.Controls.Add(this.portNameLabel);
            this.scannerGroupBox.Controls.Add(this.manufacturerComboBox);
            this.scannerGroupBox.Controls.Add(this.manufacturerLabel);
            this.scannerGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scannerGroupBox.Location = new System.Drawing.Point(12, 12);
            this.scannerGroupBox.Name = "scannerGroupBox";
            this.scannerGroupBox.Size = new System.Drawing.Size(390, 500);
            this.scannerGroupBox.TabIndex = 0;
            this.scannerGroupBox.Text = "スキャナ設定";
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel.AutoSize = true;
            this.manufacturerLabel.Location = new System.Drawing.Point(15, 29);
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Size = new System.Drawing.Size(54, 13);
            this.manufacturerLabel.TabIndex = 1;
            this.manufacturerLabel.Text = "メーカー";
            // 
            // manufacturerComboBox
            // 
            this.manufacturerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.manufacturerComboBox.FormattingEnabled = true;
            this.manufacturerComboBox.Items.AddRange(new object[] {
            "Honeywell",
            "cubeQR,slimQR",
            "OPTICON",
            "DENSO WAVE",
            "diBar"});
            this.manufacturerComboBox.Location = new System.Drawing.Point(135, 25);
            this.manufacturerComboBox.Name = "manufacturerComboBox";
            this.manufacturerComboBox.Size = new System.Drawing.Size(200, 21);
            this.manufacturerComboBox.TabIndex = 2;
            // 
            // portNameLabel
            // 
            this.portNameLabel.AutoSize = true;
            this.portNameLabel.Location = new System.Drawing.Point(15, 59);
            this.portNameLabel.Name = "portNameLabel";
            this.portNameLabel.Size = new System.Drawing.Size(54, 13);
            this.portNameLabel.TabIndex = 3;
            this.portNameLabel.Text = "ポート名";
            // 
            // portNameTextBox
            // 
            this.portNameTextBox.Location = new System.Drawing.Point(135, 55);
            this.portNameTextBox.Name = "portNameTextBox";
            this.portNameTextBox.Size = new System.Drawing.Size(100, 20);
            this.portNameTextBox.TabIndex = 4;
            // 
            // communicationSpeedLabel
            // 
            this.communicationSpeedLabel.AutoSize = true;
            this.communicationSpeedLabel.Location = new System.Drawing.Point(15, 89);
            this.communicationSpeedLabel.Name = "communicationSpeedLabel";
            this.communicationSpeedLabel.Size = new System.Drawing.Size(54, 13);
            this.communicationSpeedLabel.TabIndex = 5;
            this.communicationSpeedLabel.Text = "通信速度";
            // 
            // communicationSpeedComboBox
            // 
            this.communicationSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.communicationSpeedComboBox.FormattingEnabled = true;
            this.communicationSpeedComboBox.Items.AddRange(new object[] {
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.communicationSpeedComboBox.Location = new System.Drawing.Point(135, 85);
            this.communicationSpeedComboBox.Name = "communicationSpeedComboBox";
            this.communicationSpeedComboBox.Size = new System.Drawing.Size(100, 21);
            this.communicationSpeedComboBox.TabIndex = 6;
            // 
            // communicationSpeedUnitLabel
            // 
            this.communicationSpeedUnitLabel.AutoSize = true;
            this.communicationSpeedUnitLabel.Location = new System.Drawing.Point(240, 89);
            this.communicationSpeedUnitLabel.Name = "communicationSpeedUnitLabel";
            this.communicationSpeedUnitLabel.Size = new System.Drawing.Size(30, 13);
            this.communicationSpeedUnitLabel.TabIndex = 7;
            this.communicationSpeedUnitLabel.Text = "bps";
            // 
            // readModeLabel
            // 
            this.readModeLabel.AutoSize = true;
            this.readModeLabel.Location = new System.Drawing.Point(15, 119);
            this.readModeLabel.Name = "readModeLabel";
            this.readModeLabel.Size = new System.Drawing.Size(67, 13);
            this.readModeLabel.TabIndex = 8;
            this.readModeLabel.Text = "読取モード";
            // 
            // readModeComboBox
            // 
            this.readModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.readModeComboBox.FormattingEnabled = true;
            this.readModeComboBox.Items.AddRange(new object[] {
            "オートトリガ",
            "マニュアルトリガ"});
            this.readModeComboBox.Location = new System.Drawing.Point(135, 115);
            this.readModeComboBox.Name = "readModeComboBox";
            this.readModeComboBox.Size = new System.Drawing.Size(150, 21);
            this.readModeComboBox.TabIndex = 9;
            // 
            // readSettingLabel
            // 
            this.readSettingLabel.AutoSize = true;
            this.readSettingLabel.Location = new System.Drawing.Point(15, 149);
            this.readSettingLabel.Name = "readSettingLabel";
            this.readSettingLabel.Size = new System.Drawing.Size(80, 13);
            this.readSettingLabel.TabIndex = 10;
            this.readSettingLabel.Text = "読取時の動作";
            // 
            // readBuzzerCheckBox
            // 
            this.readBuzzerCheckBox.AutoSize = true;
            this.readBuzzerCheckBox.Location = new System.Drawing.Point(135, 147);
            this.readBuzzerCheckBox.Name = "readBuzzerCheckBox";
            this.readBuzzerCheckBox.Size = new System.Drawing.Size(63, 17);
            this.readBuzzerCheckBox.TabIndex = 11;
            this.readBuzzerCheckBox.Text = "ブザー";
            this.readBuzzerCheckBox.UseVisualStyleBackColor = true;
            // 
            // readAimingCheckBox
            // 
            this.readAimingCheckBox.AutoSize = true;
            this.readAimingCheckBox.Location = new System.Drawing.Point(255, 147);
            this.readAimingCheckBox.Name = "readAimingCheckBox";
            this.readAimingCheckBox.Size = new System.Drawing.Size(89, 17);
            this.readAimingCheckBox.TabIndex = 12;
            this.readAimingCheckBox.Text = "エイミング";
            this.readAimingCheckBox.UseVisualStyleBackColor = true;
            // 
            // readVibrationCheckBox
            // 
            this.readVibrationCheckBox.AutoSize = true;
            this.readVibrationCheckBox.Location = new System.Drawing.Point(135, 172);
            this.readVibrationCheckBox.Name = "readVibrationCheckBox";
            this.readVibrationCheckBox.Size = new System.Drawing.Size(128, 17);
            this.readVibrationCheckBox.TabIndex = 13;
            this.readVibrationCheckBox.Text = "バイブレーション";
            this.readVibrationCheckBox.UseVisualStyleBackColor = true;
            // 
            // readLedCheckBox
            // 
            this.readLedCheckBox.AutoSize = true;
            this.readLedCheckBox.Location = new System.Drawing.Point(255, 172);
            this.readLedCheckBox.Name = "readLedCheckBox";
            this.readLedCheckBox.Size = new System.Drawing.Size(63, 17);
            this.readLedCheckBox.TabIndex = 14;
            this.readLedCheckBox.Text = "LED";
            this.readLedCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoScanCheckBox
            // 
            this.autoScanCheckBox.AutoSize = true;
            this.autoScanCheckBox.Location = new System.Drawing.Point(15, 202);
            this.autoScanCheckBox.Name = "autoScanCheckBox";
            this.autoScanCheckBox.Size = new System.Drawing.Size(167, 17);
            this.autoScanCheckBox.TabIndex = 15;
            this.autoScanCheckBox.Text = "起動時に読取を開始する";
            this.autoScanCheckBox.UseVisualStyleBackColor = true;
            // 
            // preffixLabel
            // 
            this.preffixLabel.AutoSize = true;
            this.preffixLabel.Location = new System.Drawing.Point(15, 239);
            this.preffixLabel.Name = "preffixLabel";
            this.preffixLabel.Size = new System.Drawing.Size(93, 13);
            this.preffixLabel.TabIndex = 16;
            this.preffixLabel.Text = "プレフィックス";
            // 
            // preffixTextBox
            // 
            this.preffixTextBox.Location = new System.Drawing.Point(135, 235);
            this.preffixTextBox.Name = "preffixTextBox";
            this.preffixTextBox.Size = new System.Drawing.Size(170, 20);
            this.preffixTextBox.TabIndex = 17;
            // 
            // preffixButton
            // 
            this.preffixButton.Location = new System.Drawing.Point(315, 232);
            this.preffixButton.Name = "preffixButton";
            this.preffixButton.Size = new System.Drawing.Size(60, 26);
            this.preffixButton.TabIndex = 18;
            this.preffixButton.Text = "選択";
            this.preffixButton.UseVisualStyleBackColor = true;
            this.preffixButton.Click += new System.EventHandler(this.PreffixButton_Click);
            // 
            // suffixLabel
            // 
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Location = new System.Drawing.Point(15, 271);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Size = new System.Drawing.Size(80, 13);
            this.suffixLabel.TabIndex = 19;
            this.suffixLabel.Text = "サフィックス";
            // 
            // suffixTextBox
            // 
            this.suffixTextBox.Location = new System.Drawing.Point(135, 267);
            this.suffixTextBox.Name = "suffixTextBox";
            this.suffixTextBox.Size = new System.Drawing.Size(170, 20);
            this.suffixTextBox.TabIndex = 20;
            // 
            // suffixButton
            // 
            this.suffixButton.Location = new System.Drawing.Point(315, 264);
            this.suffixButton.Name = "suffixButton";
            this.suffixButton.Size = new System.Drawing.Size(60, 26);
            this.suffixButton.TabIndex = 21;
            this.suffixButton.Text = "選択";
            this.suffixButton.UseVisualStyleBackColor = true;
            this.suffixButton.Click += new System.EventHandler(this.SuffixButton_Click);
            // 
            // replace1Label
            // 
            this.replace1Label.AutoSize = true;
            this.replace1Label.Location = new System.Drawing.Point(15, 306);
            this.replace1Label.Name = "replace1Label";
            this.replace1Label.Size = new System.Drawing.Size(45, 13);
            this.replace1Label.TabIndex = 22;
            this.replace1Label.Text = "置換1";
            // 
            // replaceFrom1TextBox
            // 
            this.replaceFrom1TextBox.Location = new System.Drawing.Point(135, 302);
            this.replaceFrom1TextBox.Name = "replaceFrom1TextBox";
            this.replaceFrom1TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceFrom1TextBox.TabIndex = 23;
            // 
            // replace1ArrowLabel
            // 
            this.replace1ArrowLabel.AutoSize = true;
            this.replace1ArrowLabel.Location = new System.Drawing.Point(240, 306);
            this.replace1ArrowLabel.Name = "replace1ArrowLabel";
            this.replace1ArrowLabel.Size = new System.Drawing.Size(20, 13);
            this.replace1ArrowLabel.TabIndex = 24;
            this.replace1ArrowLabel.Text = "→";
            // 
            // replaceTo1TextBox
            // 
            this.replaceTo1TextBox.Location = new System.Drawing.Point(265, 302);
            this.replaceTo1TextBox.Name = "replaceTo1TextBox";
            this.replaceTo1TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceTo1TextBox.TabIndex = 25;
            // 
            // replace2Label
            // 
            this.replace2Label.AutoSize = true;
            this.replace2Label.Location = new System.Drawing.Point(15, 336);
            this.replace2Label.Name = "replace2Label";
            this.replace2Label.Size = new System.Drawing.Size(45, 13);
            this.replace2Label.TabIndex = 26;
            this.replace2Label.Text = "置換2";
            // 
            // replaceFrom2TextBox
            // 
            this.replaceFrom2TextBox.Location = new System.Drawing.Point(135, 332);
            this.replaceFrom2TextBox.Name = "replaceFrom2TextBox";
            this.replaceFrom2TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceFrom2TextBox.TabIndex = 27;
            // 
            // replace2ArrowLabel
            // 
            this.replace2ArrowLabel.AutoSize = true;
            this.replace2ArrowLabel.Location = new System.Drawing.Point(240, 336);
            this.replace2ArrowLabel.Name = "replace2ArrowLabel";
            this.replace2ArrowLabel.Size = new System.Drawing.Size(20, 13);
            this.replace2ArrowLabel.TabIndex = 28;
            this.replace2ArrowLabel.Text = "→";
            // 
            // replaceTo2TextBox
            // 
            this.replaceTo2TextBox.Location = new System.Drawing.Point(265, 332);
            this.replaceTo2TextBox.Name = "replaceTo2TextBox";
            this.replaceTo2TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceTo2TextBox.TabIndex = 29;
            // 
            // replace3Label
            // 
            this.replace3Label.AutoSize = true;
            this.replace3Label.Location = new System.Drawing.Point(15, 366);
            this.replace3Label.Name = "replace3Label";
            this.replace3Label.Size = new System.Drawing.Size(45, 13);
            this.replace3Label.TabIndex = 30;
            this.replace3Label.Text = "置換3";
            // 
            // replaceFrom3TextBox
            // 
            this.replaceFrom3TextBox.Location = new System.Drawing.Point(135, 362);
            this.replaceFrom3TextBox.Name = "replaceFrom3TextBox";
            this.replaceFrom3TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceFrom3TextBox.TabIndex = 31;
            // 
            // replace3ArrowLabel
            // 
            this.replace3ArrowLabel.AutoSize = true;
            this.replace3ArrowLabel.Location = new System.Drawing.Point(240, 366);
            this.replace3ArrowLabel.Name = "replace3ArrowLabel";
            this.replace3ArrowLabel.Size = new System.Drawing.Size(20, 13);
            this.replace3ArrowLabel.TabIndex = 32;
            this.replace3ArrowLabel.Text = "→";
            // 
            // replaceTo3TextBox
            // 
            this.replaceTo3TextBox.Location = new System.Drawing.Point(265, 362);
            this.replaceTo3TextBox.Name = "replaceTo3TextBox";
            this.replaceTo3TextBox.Size = new System.Drawing.Size(100, 20);
            this.replaceTo3TextBox.TabIndex = 33;
            // 
            // replaceNoteLabel
            // 
            this.replaceNoteLabel.AutoSize = true;
            this.replaceNoteLabel.Location = new System.Drawing.Point(15, 394);
            this.replaceNoteLabel.Name = "replaceNoteLabel";
            this.replaceNoteLabel.Size = new System.Drawing.Size(360, 13);
            this.replaceNoteLabel.TabIndex = 34;
            this.replaceNoteLabel.Text = "※制御コードは <0D> (CR) のように16進2桁で入力します";
            // 
            // dataExtractionStartLabel
            // 
            this.dataExtractionStartLabel.AutoSize = true;
            this.dataExtractionStartLabel.Location = new System.Drawing.Point(15, 429);
            this.dataExtractionStartLabel.Name = "dataExtractionStartLabel";
            this.dataExtractionStartLabel.Size = new System.Drawing.Size(106, 13);
            this.dataExtractionStartLabel.TabIndex = 35;
            this.dataExtractionStartLabel.Text = "データ切出し開始";
            // 
            // dataExtractionStartTextBox
            // 
            this.dataExtractionStartTextBox.Location = new System.Drawing.Point(135, 425);
            this.dataExtractionStartTextBox.Name = "dataExtractionStartTextBox";
            this.dataExtractionStartTextBox.Size = new System.Drawing.Size(50, 20);
            this.dataExtractionStartTextBox.TabIndex = 36;
            // 
            // dataExtractionStartUnitLabel
            // 
            this.dataExtractionStartUnitLabel.AutoSize = true;
            this.dataExtractionStartUnitLabel.Location = new System.Drawing.Point(190, 429);
            this.dataExtractionStartUnitLabel.Name = "dataExtractionStartUnitLabel";
            this.dataExtractionStartUnitLabel.Size = new System.Drawing.Size(50, 13);
            this.dataExtractionStartUnitLabel.TabIndex = 37;
            this.dataExtractionStartUnitLabel.Text = "文字目";
            // 
            // dataExtractionNumberLabel
            // 
            this.dataExtractionNumberLabel.AutoSize = true;
            this.dataExtractionNumberLabel.Location = new System.Drawing.Point(15, 459);
            this.dataExtractionNumberLabel.Name = "dataExtractionNumberLabel";
            this.dataExtractionNumberLabel.Size = new System.Drawing.Size(119, 13);
            this.dataExtractionNumberLabel.TabIndex = 38;
            this.dataExtractionNumberLabel.Text = "データ切出し文字数";
            // 
            // dataExtractionNumberTextBox
            // 
            this.dataExtractionNumberTextBox.Location = new System.Drawing.Point(135, 455);
            this.dataExtractionNumberTextBox.Name = "dataExtractionNumberTextBox";
            this.dataExtractionNumberTextBox.Size = new System.Drawing.Size(50, 20);
            this.dataExtractionNumberTextBox.TabIndex = 39;
            // 
            // dataExtractionNumberUnitLabel
            // 
            this.dataExtractionNumberUnitLabel.AutoSize = true;
            this.dataExtractionNumberUnitLabel.Location = new System.Drawing.Point(190, 459);
            this.dataExtractionNumberUnitLabel.Name = "dataExtractionNumberUnitLabel";
            this.dataExtractionNumberUnitLabel.Size = new System.Drawing.Size(40, 13);
            this.dataExtractionNumberUnitLabel.TabIndex = 40;
            this.dataExtractionNumberUnitLabel.Text = "文字";
            // 
            // dataGroupBox
            // 
            this.dataGroupBox.Controls.Add(this.savePeriodComboBox);
            this.dataGroupBox.Controls.Add(this.savePeriodLabel);
            this.dataGroupBox.Controls.Add(this.pictureRotationComboBox);
            this.dataGroupBox.Controls.Add(this.pictureRotationLabel);
            this.dataGroupBox.Controls.Add(this.specifiedIntervalComboBox);
            this.dataGroupBox.Controls.Add(this.specifiedIntervalLabel);
            this.dataGroupBox.Controls.Add(this.specifiedNumberComboBox);
            this.dataGroupBox.Controls.Add(this.specifiedNumberLabel);
            this.dataGroupBox.Controls.Add(this.specifiedTime5DateTimePicker);
            this.dataGroupBox.Controls.Add(this.specifiedTimeEnable5CheckBox);
            this.dataGroupBox.Controls.Add(this.specifiedTime4DateTimePicker);
            this.dataGroupBox.Controls.Add(this.specifiedTimeEnable4CheckBox);
            this.dataGroupBox.Controls.Add(this.specifiedTime3DateTimePicker);
            this.dataGroupBox.Controls.Add(this.specifiedTimeEnable3CheckBox);
            this.dataGroupBox.Controls.Add(this.specifiedTime2DateTimePicker);
            this.dataGroupBox.Controls.Add(this.specifiedTimeEnable2CheckBox);
            this.dataGroupBox.Controls.Add(this.specifiedTime1DateTimePicker);
            this.dataGroupBox.Controls.Add(this.specifiedTimeEnable1CheckBox);
            this.dataGroupBox.Controls.Add(this.specifiedTimeLabel);
            this.dataGroupBox.Controls.Add(this.afterScanIntervalComboBox);
            this.dataGroupBox.Controls.Add(this.afterScanIntervalLabel);
            this.dataGroupBox.Controls.Add(this.afterScanNumberComboBox);
            this.dataGroupBox.Controls.Add(this.afterScanNumberLabel);
            this.dataGroupBox.Controls.Add(this.afterScanTakePictureCheckBox);
            this.dataGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataGroupBox.Location = new System.Drawing.Point(412, 12);
            this.dataGroupBox.Name = "dataGroupBox";
            this.dataGroupBox.Size = new System.Drawing.Size(380, 500);
            this.dataGroupBox.TabIndex = 41;
            this.dataGroupBox.Text = "撮影・データ設定";
            // 
            // afterScanTakePictureCheckBox
            // 
            this.afterScanTakePictureCheckBox.AutoSize = true;
            this.afterScanTakePictureCheckBox.Location = new System.Drawing.Point(15, 27);
            this.afterScanTakePictureCheckBox.Name = "afterScanTakePictureCheckBox";
            this.afterScanTakePictureCheckBox.Size = new System.Drawing.Size(128, 17);
            this.afterScanTakePictureCheckBox.TabIndex = 42;
            this.afterScanTakePictureCheckBox.Text = "読取後に撮影する";
            this.afterScanTakePictureCheckBox.UseVisualStyleBackColor = true;
            // 
            // afterScanNumberLabel
            // 
            this.afterScanNumberLabel.AutoSize = true;
            this.afterScanNumberLabel.Location = new System.Drawing.Point(30, 59);
            this.afterScanNumberLabel.Name = "afterScanNumberLabel";
            this.afterScanNumberLabel.Size = new System.Drawing.Size(54, 13);
            this.afterScanNumberLabel.TabIndex = 43;
            this.afterScanNumberLabel.Text = "撮影回数";
            // 
            // afterScanNumberComboBox
            // 
            this.afterScanNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterScanNumberComboBox.FormattingEnabled = true;
            this.afterScanNumberComboBox.Location = new System.Drawing.Point(150, 55);
            this.afterScanNumberComboBox.Name = "afterScanNumberComboBox";
            this.afterScanNumberComboBox.Size = new System.Drawing.Size(80, 21);
            this.afterScanNumberComboBox.TabIndex = 44;
            // 
            // afterScanIntervalLabel
            // 
            this.afterScanIntervalLabel.AutoSize = true;
            this.afterScanIntervalLabel.Location = new System.Drawing.Point(30, 89);
            this.afterScanIntervalLabel.Name = "afterScanIntervalLabel";
            this.afterScanIntervalLabel.Size = new System.Drawing.Size(54, 13);
            this.afterScanIntervalLabel.TabIndex = 45;
            this.afterScanIntervalLabel.Text = "撮影間隔";
            // 
            // afterScanIntervalComboBox
            // 
            this.afterScanIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterScanIntervalComboBox.FormattingEnabled = true;
            this.afterScanIntervalComboBox.Location = new System.Drawing.Point(150, 85);
            this.afterScanIntervalComboBox.Name = "afterScanIntervalComboBox";
            this.afterScanIntervalComboBox.Size = new System.Drawing.Size(80, 21);
            this.afterScanIntervalComboBox.TabIndex = 46;
            // 
            // specifiedTimeLabel
            // 
            this.specifiedTimeLabel.AutoSize = true;
            this.specifiedTimeLabel.Location = new System.Drawing.Point(15, 126);
            this.specifiedTimeLabel.Name = "specifiedTimeLabel";
            this.specifiedTimeLabel.Size = new System.Drawing.Size(119, 13);
            this.specifiedTimeLabel.TabIndex = 47;
            this.specifiedTimeLabel.Text = "指定時刻に撮影する";
            // 
            // specifiedTimeEnable1CheckBox
            // 
            this.specifiedTimeEnable1CheckBox.AutoSize = true;
            this.specifiedTimeEnable1CheckBox.Location = new System.Drawing.Point(30, 154);
            this.specifiedTimeEnable1CheckBox.Name = "specifiedTimeEnable1CheckBox";
            this.specifiedTimeEnable1CheckBox.Size = new System.Drawing.Size(89, 17);
            this.specifiedTimeEnable1CheckBox.TabIndex = 48;
            this.specifiedTimeEnable1CheckBox.Text = "指定時刻1";
            this.specifiedTimeEnable1CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime1DateTimePicker
            // 
            this.specifiedTime1DateTimePicker.CustomFormat = "HH:mm";
            this.specifiedTime1DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime1DateTimePicker.Location = new System.Drawing.Point(150, 152);
            this.specifiedTime1DateTimePicker.Name = "specifiedTime1DateTimePicker";
            this.specifiedTime1DateTimePicker.ShowUpDown = true;
            this.specifiedTime1DateTimePicker.Size = new System.Drawing.Size(80, 20);
            this.specifiedTime1DateTimePicker.TabIndex = 49;
            // 
            // specifiedTimeEnable2CheckBox
            // 
            this.specifiedTimeEnable2CheckBox.AutoSize = true;
            this.specifiedTimeEnable2CheckBox.Location = new System.Drawing.Point(30, 184);
            this.specifiedTimeEnable2CheckBox.Name = "specifiedTimeEnable2CheckBox";
            this.specifiedTimeEnable2CheckBox.Size = new System.Drawing.Size(89, 17);
            this.specifiedTimeEnable2CheckBox.TabIndex = 50;
            this.specifiedTimeEnable2CheckBox.Text = "指定時刻2";
            this.specifiedTimeEnable2CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime2DateTimePicker
            // 
            this.specifiedTime2DateTimePicker.CustomFormat = "HH:mm";
            this.specifiedTime2DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime2DateTimePicker.Location = new System.Drawing.Point(150, 182);
            this.specifiedTime2DateTimePicker.Name = "specifiedTime2DateTimePicker";
            this.specifiedTime2DateTimePicker.ShowUpDown = true;
            this.specifiedTime2DateTimePicker.Size = new System.Drawing.Size(80, 20);
            this.specifiedTime2DateTimePicker.TabIndex = 51;
            // 
            // specifiedTimeEnable3CheckBox
            // 
            this.specifiedTimeEnable3CheckBox.AutoSize = true;
            this.specifiedTimeEnable3CheckBox.Location = new System.Drawing.Point(30, 214);
            this.specifiedTimeEnable3CheckBox.Name = "specifiedTimeEnable3CheckBox";
            this.specifiedTimeEnable3CheckBox.Size = new System.Drawing.Size(89, 17);
            this.specifiedTimeEnable3CheckBox.TabIndex = 52;
            this.specifiedTimeEnable3CheckBox.Text = "指定時刻3";
            this.specifiedTimeEnable3CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime3DateTimePicker
            // 
            this.specifiedTime3DateTimePicker.CustomFormat = "HH:mm";
            this.specifiedTime3DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime3DateTimePicker.Location = new System.Drawing.Point(150, 212);
            this.specifiedTime3DateTimePicker.Name = "specifiedTime3DateTimePicker";
            this.specifiedTime3DateTimePicker.ShowUpDown = true;
            this.specifiedTime3DateTimePicker.Size = new System.Drawing.Size(80, 20);
            this.specifiedTime3DateTimePicker.TabIndex = 53;
            // 
            // specifiedTimeEnable4CheckBox
            // 
            this.specifiedTimeEnable4CheckBox.AutoSize = true;
            this.specifiedTimeEnable4CheckBox.Location = new System.Drawing.Point(30, 244);
            this.specifiedTimeEnable4CheckBox.Name = "specifiedTimeEnable4CheckBox";
            this.specifiedTimeEnable4CheckBox.Size = new System.Drawing.Size(89, 17);
            this.specifiedTimeEnable4CheckBox.TabIndex = 54;
            this.specifiedTimeEnable4CheckBox.Text = "指定時刻4";
            this.specifiedTimeEnable4CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime4DateTimePicker
            // 
            this.specifiedTime4DateTimePicker.CustomFormat = "HH:mm";
            this.specifiedTime4DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime4DateTimePicker.Location = new System.Drawing.Point(150, 242);
            this.specifiedTime4DateTimePicker.Name = "specifiedTime4DateTimePicker";
            this.specifiedTime4DateTimePicker.ShowUpDown = true;
            this.specifiedTime4DateTimePicker.Size = new System.Drawing.Size(80, 20);
            this.specifiedTime4DateTimePicker.TabIndex = 55;
            // 
            // specifiedTimeEnable5CheckBox
            // 
            this.specifiedTimeEnable5CheckBox.AutoSize = true;
            this.specifiedTimeEnable5CheckBox.Location = new System.Drawing.Point(30, 274);
            this.specifiedTimeEnable5CheckBox.Name = "specifiedTimeEnable5CheckBox";
            this.specifiedTimeEnable5CheckBox.Size = new System.Drawing.Size(89, 17);
            this.specifiedTimeEnable5CheckBox.TabIndex = 56;
            this.specifiedTimeEnable5CheckBox.Text = "指定時刻5";
            this.specifiedTimeEnable5CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime5DateTimePicker
            // 
            this.specifiedTime5DateTimePicker.CustomFormat = "HH:mm";
            this.specifiedTime5DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime5DateTimePicker.Location = new System.Drawing.Point(150, 272);
            this.specifiedTime5DateTimePicker.Name = "specifiedTime5DateTimePicker";
            this.specifiedTime5DateTimePicker.ShowUpDown = true;
            this.specifiedTime5DateTimePicker.Size = new System.Drawing.Size(80, 20);
            this.specifiedTime5DateTimePicker.TabIndex = 57;
            // 
            // specifiedNumberLabel
            // 
            this.specifiedNumberLabel.AutoSize = true;
            this.specifiedNumberLabel.Location = new System.Drawing.Point(30, 309);
            this.specifiedNumberLabel.Name = "specifiedNumberLabel";
            this.specifiedNumberLabel.Size = new System.Drawing.Size(54, 13);
            this.specifiedNumberLabel.TabIndex = 58;
            this.specifiedNumberLabel.Text = "撮影回数";
            // 
            // specifiedNumberComboBox
            // 
            this.specifiedNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specifiedNumberComboBox.FormattingEnabled = true;
            this.specifiedNumberComboBox.Location = new System.Drawing.Point(150, 305);
            this.specifiedNumberComboBox.Name = "specifiedNumberComboBox";
            this.specifiedNumberComboBox.Size = new System.Drawing.Size(80, 21);
            this.specifiedNumberComboBox.TabIndex = 59;
            // 
            // specifiedIntervalLabel
            // 
            this.specifiedIntervalLabel.AutoSize = true;
            this.specifiedIntervalLabel.Location = new System.Drawing.Point(30, 339);
            this.specifiedIntervalLabel.Name = "specifiedIntervalLabel";
            this.specifiedIntervalLabel.Size = new System.Drawing.Size(54, 13);
            this.specifiedIntervalLabel.TabIndex = 60;
            this.specifiedIntervalLabel.Text = "撮影間隔";
            // 
            // specifiedIntervalComboBox
            // 
            this.specifiedIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specifiedIntervalComboBox.FormattingEnabled = true;
            this.specifiedIntervalComboBox.Location = new System.Drawing.Point(150, 335);
            this.specifiedIntervalComboBox.Name = "specifiedIntervalComboBox";
            this.specifiedIntervalComboBox.Size = new System.Drawing.Size(80, 21);
            this.specifiedIntervalComboBox.TabIndex = 61;
            // 
            // pictureRotationLabel
            // 
            this.pictureRotationLabel.AutoSize = true;
            this.pictureRotationLabel.Location = new System.Drawing.Point(15, 379);
            this.pictureRotationLabel.Name = "pictureRotationLabel";
            this.pictureRotationLabel.Size = new System.Drawing.Size(67, 13);
            this.pictureRotationLabel.TabIndex = 62;
            this.pictureRotationLabel.Text = "画像の回転";
            // 
            // pictureRotationComboBox
            // 
            this.pictureRotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pictureRotationComboBox.FormattingEnabled = true;
            this.pictureRotationComboBox.Items.AddRange(new object[] {
            "回転無し",
            "90°回転",
            "180°回転",
            "270°回転"});
            this.pictureRotationComboBox.Location = new System.Drawing.Point(150, 375);
            this.pictureRotationComboBox.Name = "pictureRotationComboBox";
            this.pictureRotationComboBox.Size = new System.Drawing.Size(120, 21);
            this.pictureRotationComboBox.TabIndex = 63;
            // 
            // savePeriodLabel
            // 
            this.savePeriodLabel.AutoSize = true;
            this.savePeriodLabel.Location = new System.Drawing.Point(15, 414);
            this.savePeriodLabel.Name = "savePeriodLabel";
            this.savePeriodLabel.Size = new System.Drawing.Size(93, 13);
            this.savePeriodLabel.TabIndex = 64;
            this.savePeriodLabel.Text = "データ保存期間";
            // 
            // savePeriodComboBox
            // 
            this.savePeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.savePeriodComboBox.FormattingEnabled = true;
            this.savePeriodComboBox.Items.AddRange(new object[] {
            "1日",
            "2日",
            "3日",
            "4日",
            "5日",
            "6日",
            "7日",
            "14日",
            "30日",
            "60日",
            "90日",
            "180日",
            "365日"});
            this.savePeriodComboBox.Location = new System.Drawing.Point(150, 410);
            this.savePeriodComboBox.Name = "savePeriodComboBox";
            this.savePeriodComboBox.Size = new System.Drawing.Size(80, 21);
            this.savePeriodComboBox.TabIndex = 65;
            // 
            // saveButton
            // 
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(576, 525);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 32);
            this.saveButton.TabIndex = 66;
            this.saveButton.Text = "保存";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cancelButton.Location = new System.Drawing.Point(692, 525);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 32);
            this.cancelButton.TabIndex = 67;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 570);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.dataGroupBox);
            this.Controls.Add(this.scannerGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigForm_FormClosed);
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.scannerGroupBox.ResumeLayout(false);
            this.scannerGroupBox.PerformLayout();
            this.dataGroupBox.ResumeLayout(false);
            this.dataGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox scannerGroupBox;
        private System.Windows.Forms.Label manufacturerLabel;
        private System.Windows.Forms.ComboBox manufacturerComboBox;
        private System.Windows.Forms.Label portNameLabel;
        private System.Windows.Forms.TextBox portNameTextBox;
        private System.Windows.Forms.Label communicationSpeedLabel;
        private System.Windows.Forms.ComboBox communicationSpeedComboBox;
        private System.Windows.Forms.Label communicationSpeedUnitLabel;
        private System.Windows.Forms.Label readModeLabel;
        private System.Windows.Forms.ComboBox readModeComboBox;
        private System.Windows.Forms.Label readSettingLabel;
        private System.Windows.Forms.CheckBox readBuzzerCheckBox;
        private System.Windows.Forms.CheckBox readAimingCheckBox;
        private System.Windows.Forms.CheckBox readVibrationCheckBox;
        private System.Windows.Forms.CheckBox readLedCheckBox;
        private System.Windows.Forms.CheckBox autoScanCheckBox;
        private System.Windows.Forms.Label preffixLabel;
        private System.Windows.Forms.TextBox preffixTextBox;
        private System.Windows.Forms.Button preffixButton;
        private System.Windows.Forms.Label suffixLabel;
        private System.Windows.Forms.TextBox suffixTextBox;
        private System.Windows.Forms.Button suffixButton;
        private System.Windows.Forms.Label replace1Label;
        private System.Windows.Forms.TextBox replaceFrom1TextBox;
        private System.Windows.Forms.Label replace1ArrowLabel;
        private System.Windows.Forms.TextBox replaceTo1TextBox;
        private System.Windows.Forms.Label replace2Label;
        private System.Windows.Forms.TextBox replaceFrom2TextBox;
        private System.Windows.Forms.Label replace2ArrowLabel;
        private System.Windows.Forms.TextBox replaceTo2TextBox;
        private System.Windows.Forms.Label replace3Label;
        private System.Windows.Forms.TextBox replaceFrom3TextBox;
        private System.Windows.Forms.Label replace3ArrowLabel;
        private System.Windows.Forms.TextBox replaceTo3TextBox;
        private System.Windows.Forms.Label replaceNoteLabel;
        private System.Windows.Forms.Label dataExtractionStartLabel;
        private System.Windows.Forms.TextBox dataExtractionStartTextBox;
        private System.Windows.Forms.Label dataExtractionStartUnitLabel;
        private System.Windows.Forms.Label dataExtractionNumberLabel;
        private System.Windows.Forms.TextBox dataExtractionNumberTextBox;
        private System.Windows.Forms.Label dataExtractionNumberUnitLabel;
        private System.Windows.Forms.GroupBox dataGroupBox;
        private System.Windows.Forms.CheckBox afterScanTakePictureCheckBox;
        private System.Windows.Forms.Label afterScanNumberLabel;
        private System.Windows.Forms.ComboBox afterScanNumberComboBox;
        private System.Windows.Forms.Label afterScanIntervalLabel;
        private System.Windows.Forms.ComboBox afterScanIntervalComboBox;
        private System.Windows.Forms.Label specifiedTimeLabel;
        private System.Windows.Forms.CheckBox specifiedTimeEnable1CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime1DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable2CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime2DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable3CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime3DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable4CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime4DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable5CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime5DateTimePicker;
        private System.Windows.Forms.Label specifiedNumberLabel;
        private System.Windows.Forms.ComboBox specifiedNumberComboBox;
        private System.Windows.Forms.Label specifiedIntervalLabel;
        private System.Windows.Forms.ComboBox specifiedIntervalComboBox;
        private System.Windows.Forms.Label pictureRotationLabel;
        private System.Windows.Forms.ComboBox pictureRotationComboBox;
        private System.Windows.Forms.Label savePeriodLabel;
        private System.Windows.Forms.ComboBox savePeriodComboBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}

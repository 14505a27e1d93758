namespace Pelranex
{
    partial class FormSettings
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpFunction = new System.Windows.Forms.GroupBox();
            this.grpMeasure = new System.Windows.Forms.GroupBox();
            this.rdoMeasure2 = new System.Windows.Forms.RadioButton();
            this.rdoMeasure1 = new System.Windows.Forms.RadioButton();
            this.lblMeasure = new System.Windows.Forms.Label();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.chkScalebar2 = new System.Windows.Forms.CheckBox();
            this.chkScalebar1 = new System.Windows.Forms.CheckBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.grpZoom = new System.Windows.Forms.GroupBox();
            this.chkZoom2 = new System.Windows.Forms.CheckBox();
            this.chkZoom1 = new System.Windows.Forms.CheckBox();
            this.chkZoom0 = new System.Windows.Forms.CheckBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.grpDisplay = new System.Windows.Forms.GroupBox();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.rdoDisplay2 = new System.Windows.Forms.RadioButton();
            this.rdoDisplay1 = new System.Windows.Forms.RadioButton();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.picSetColor = new System.Windows.Forms.PictureBox();
            this.LineColorLabel = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.GeneralSavingFolderLabel = new System.Windows.Forms.Label();
            this.btnSetSavePath = new System.Windows.Forms.Button();
            this.grpSaveMovieFormat = new System.Windows.Forms.GroupBox();
            this.cmbMovieFramerate = new System.Windows.Forms.ComboBox();
            this.cmbMovieSize = new System.Windows.Forms.ComboBox();
            this.cmbMovieFormat = new System.Windows.Forms.ComboBox();
            this.MovieFramerateLabel = new System.Windows.Forms.Label();
            this.MovieSizeLabel = new System.Windows.Forms.Label();
            this.MovieSavingFormatLabel = new System.Windows.Forms.Label();
            this.grpSaveImageFormat = new System.Windows.Forms.GroupBox();
            this.cmbImageSize = new System.Windows.Forms.ComboBox();
            this.ImageSizeLabel = new System.Windows.Forms.Label();
            this.cmbImageFormat = new System.Windows.Forms.ComboBox();
            this.ImageSavingFormatLabel = new System.Windows.Forms.Label();
            this.grpEffect = new System.Windows.Forms.GroupBox();
            this.btnResetEffect = new System.Windows.Forms.Button();
            this.tbTemperature = new System.Windows.Forms.TrackBar();
            this.ColorTempretureLabel = new System.Windows.Forms.Label();
            this.tbBrightness = new System.Windows.Forms.TrackBar();
            this.BrightnessLabel = new System.Windows.Forms.Label();
            this.tbSaturation = new System.Windows.Forms.TrackBar();
            this.SaturationLabel = new System.Windows.Forms.Label();
            this.tbContrast = new System.Windows.Forms.TrackBar();
            this.ContrastLabel = new System.Windows.Forms.Label();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.btnMode = new System.Windows.Forms.Button();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.tmrCmdTimeout = new System.Windows.Forms.Timer(this.components);
            this.port = new System.IO.Ports.SerialPort(this.components);
            this.grpFunction.SuspendLayout();
            this.grpMeasure.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpZoom.SuspendLayout();
            this.grpDisplay.SuspendLayout();
            this.grpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetColor)).BeginInit();
            this.grpSaveMovieFormat.SuspendLayout();
            this.grpSaveImageFormat.SuspendLayout();
            this.grpEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContrast)).BeginInit();
            this.grpMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFunction
            // 
            this.grpFunction.Controls.Add(this.grpMeasure);
            this.grpFunction.Controls.Add(this.grpScale);
            this.grpFunction.Controls.Add(this.grpZoom);
            this.grpFunction.Controls.Add(this.grpDisplay);
            this.grpFunction.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpFunction.Location = new System.Drawing.Point(12, 80);
            this.grpFunction.Name = "grpFunction";
            this.grpFunction.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpFunction.Size = new System.Drawing.Size(260, 241);
            this.grpFunction.TabIndex = 20;
            this.grpFunction.TabStop = false;
            this.grpFunction.Text = "機能";
            // 
            // grpMeasure
            // 
            this.grpMeasure.Controls.Add(this.rdoMeasure2);
            this.grpMeasure.Controls.Add(this.rdoMeasure1);
            this.grpMeasure.Controls.Add(this.lblMeasure);
            this.grpMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpMeasure.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grpMeasure.Location = new System.Drawing.Point(13, 169);
            this.grpMeasure.Name = "grpMeasure";
            this.grpMeasure.Padding = new System.Windows.Forms.Padding(0);
            this.grpMeasure.Size = new System.Drawing.Size(237, 52);
            this.grpMeasure.TabIndex = 33;
            this.grpMeasure.TabStop = false;
            // 
            // rdoMeasure2
            // 
            this.rdoMeasure2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMeasure2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMeasure2.Location = new System.Drawing.Point(157, 14);
            this.rdoMeasure2.Name = "rdoMeasure2";
            this.rdoMeasure2.Size = new System.Drawing.Size(76, 30);
            this.rdoMeasure2.TabIndex = 38;
            this.rdoMeasure2.Text = "角度";
            this.rdoMeasure2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMeasure2.UseVisualStyleBackColor = true;
            this.rdoMeasure2.CheckedChanged += new System.EventHandler(this.rdoMeasure2_CheckedChanged);
            // 
            // rdoMeasure1
            // 
            this.rdoMeasure1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMeasure1.BackColor = System.Drawing.Color.Cyan;
            this.rdoMeasure1.Checked = true;
            this.rdoMeasure1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMeasure1.Location = new System.Drawing.Point(72, 14);
            this.rdoMeasure1.Name = "rdoMeasure1";
            this.rdoMeasure1.Size = new System.Drawing.Size(76, 30);
            this.rdoMeasure1.TabIndex = 37;
            this.rdoMeasure1.TabStop = true;
            this.rdoMeasure1.Text = "距離";
            this.rdoMeasure1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMeasure1.UseVisualStyleBackColor = false;
            this.rdoMeasure1.CheckedChanged += new System.EventHandler(this.rdoMeasure1_CheckedChanged);
            // 
            // lblMeasure
            // 
            this.lblMeasure.AutoSize = true;
            this.lblMeasure.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMeasure.Location = new System.Drawing.Point(3, 20);
            this.lblMeasure.Name = "lblMeasure";
            this.lblMeasure.Size = new System.Drawing.Size(32, 18);
            this.lblMeasure.TabIndex = 34;
            this.lblMeasure.Text = "計測";
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.chkScalebar2);
            this.grpScale.Controls.Add(this.chkScalebar1);
            this.grpScale.Controls.Add(this.lblScale);
            this.grpScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpScale.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grpScale.Location = new System.Drawing.Point(13, 116);
            this.grpScale.Name = "grpScale";
            this.grpScale.Padding = new System.Windows.Forms.Padding(0);
            this.grpScale.Size = new System.Drawing.Size(237, 52);
            this.grpScale.TabIndex = 29;
            this.grpScale.TabStop = false;
            // 
            // chkScalebar2
            // 
            this.chkScalebar2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkScalebar2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkScalebar2.Location = new System.Drawing.Point(158, 14);
            this.chkScalebar2.Name = "chkScalebar2";
            this.chkScalebar2.Size = new System.Drawing.Size(76, 30);
            this.chkScalebar2.TabIndex = 32;
            this.chkScalebar2.Text = "非表示";
            this.chkScalebar2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkScalebar2.UseVisualStyleBackColor = true;
            this.chkScalebar2.CheckedChanged += new System.EventHandler(this.chkScalebar2_CheckedChanged);
            // 
            // chkScalebar1
            // 
            this.chkScalebar1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkScalebar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkScalebar1.Location = new System.Drawing.Point(72, 14);
            this.chkScalebar1.Name = "chkScalebar1";
            this.chkScalebar1.Size = new System.Drawing.Size(76, 30);
            this.chkScalebar1.TabIndex = 31;
            this.chkScalebar1.Text = "表示";
            this.chkScalebar1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkScalebar1.UseVisualStyleBackColor = true;
            this.chkScalebar1.CheckedChanged += new System.EventHandler(this.chkScalebar1_CheckedChanged);
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblScale.Location = new System.Drawing.Point(3, 20);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(56, 18);
            this.lblScale.TabIndex = 30;
            this.lblScale.Text = "スケール";
            // 
            // grpZoom
            // 
            this.grpZoom.Controls.Add(this.chkZoom2);
            this.grpZoom.Controls.Add(this.chkZoom1);
            this.grpZoom.Controls.Add(this.chkZoom0);
            this.grpZoom.Controls.Add(this.lblZoom);
            this.grpZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpZoom.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grpZoom.Location = new System.Drawing.Point(13, 64);
            this.grpZoom.Name = "grpZoom";
            this.grpZoom.Padding = new System.Windows.Forms.Padding(0);
            this.grpZoom.Size = new System.Drawing.Size(237, 52);
            this.grpZoom.TabIndex = 24;
            this.grpZoom.TabStop = false;
            // 
            // chkZoom2
            // 
            this.chkZoom2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkZoom2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkZoom2.Location = new System.Drawing.Point(183, 14);
            this.chkZoom2.Name = "chkZoom2";
            this.chkZoom2.Size = new System.Drawing.Size(50, 30);
            this.chkZoom2.TabIndex = 28;
            this.chkZoom2.Text = "x500";
            this.chkZoom2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkZoom2.UseVisualStyleBackColor = true;
            this.chkZoom2.CheckedChanged += new System.EventHandler(this.chkZoom2_CheckedChanged);
            // 
            // chkZoom1
            // 
            this.chkZoom1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkZoom1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkZoom1.Location = new System.Drawing.Point(127, 14);
            this.chkZoom1.Name = "chkZoom1";
            this.chkZoom1.Size = new System.Drawing.Size(50, 30);
            this.chkZoom1.TabIndex = 27;
            this.chkZoom1.Text = "x200";
            this.chkZoom1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkZoom1.UseVisualStyleBackColor = true;
            this.chkZoom1.CheckedChanged += new System.EventHandler(this.chkZoom1_CheckedChanged);
            // 
            // chkZoom0
            // 
            this.chkZoom0.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkZoom0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkZoom0.Location = new System.Drawing.Point(71, 14);
            this.chkZoom0.Name = "chkZoom0";
            this.chkZoom0.Size = new System.Drawing.Size(50, 30);
            this.chkZoom0.TabIndex = 26;
            this.chkZoom0.Text = "x100";
            this.chkZoom0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkZoom0.UseVisualStyleBackColor = true;
            this.chkZoom0.CheckedChanged += new System.EventHandler(this.chkZoom0_CheckedChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZoom.Location = new System.Drawing.Point(3, 20);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(32, 18);
            this.lblZoom.TabIndex = 25;
            this.lblZoom.Text = "倍率";
            // 
            // grpDisplay
            // 
            this.grpDisplay.Controls.Add(this.lblDisplay);
            this.grpDisplay.Controls.Add(this.rdoDisplay2);
            this.grpDisplay.Controls.Add(this.rdoDisplay1);
            this.grpDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpDisplay.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grpDisplay.Location = new System.Drawing.Point(13, 13);
            this.grpDisplay.Name = "grpDisplay";
            this.grpDisplay.Padding = new System.Windows.Forms.Padding(0);
            this.grpDisplay.Size = new System.Drawing.Size(237, 52);
            this.grpDisplay.TabIndex = 21;
            this.grpDisplay.TabStop = false;
            // 
            // lblDisplay
            // 
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDisplay.Location = new System.Drawing.Point(3, 21);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(32, 18);
            this.lblDisplay.TabIndex = 5;
            this.lblDisplay.Text = "画面";
            // 
            // rdoDisplay2
            // 
            this.rdoDisplay2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoDisplay2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoDisplay2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoDisplay2.Location = new System.Drawing.Point(157, 15);
            this.rdoDisplay2.Name = "rdoDisplay2";
            this.rdoDisplay2.Size = new System.Drawing.Size(76, 30);
            this.rdoDisplay2.TabIndex = 23;
            this.rdoDisplay2.TabStop = true;
            this.rdoDisplay2.Text = "2画面";
            this.rdoDisplay2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoDisplay2.UseVisualStyleBackColor = true;
            // 
            // rdoDisplay1
            // 
            this.rdoDisplay1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoDisplay1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoDisplay1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoDisplay1.Location = new System.Drawing.Point(71, 15);
            this.rdoDisplay1.Name = "rdoDisplay1";
            this.rdoDisplay1.Size = new System.Drawing.Size(76, 30);
            this.rdoDisplay1.TabIndex = 22;
            this.rdoDisplay1.TabStop = true;
            this.rdoDisplay1.Text = "１画面";
            this.rdoDisplay1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoDisplay1.UseVisualStyleBackColor = true;
            this.rdoDisplay1.CheckedChanged += new System.EventHandler(this.rdoDisplay1_CheckedChanged);
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.button1);
            this.grpOther.Controls.Add(this.picSetColor);
            this.grpOther.Controls.Add(this.LineColorLabel);
            this.grpOther.Controls.Add(this.txtSavePath);
            this.grpOther.Controls.Add(this.GeneralSavingFolderLabel);
            this.grpOther.Controls.Add(this.btnSetSavePath);
            this.grpOther.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpOther.Location = new System.Drawing.Point(12, 786);
            this.grpOther.Name = "grpOther";
            this.grpOther.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpOther.Size = new System.Drawing.Size(260, 92);
            this.grpOther.TabIndex = 100;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "その他設定";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(227, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 25);
            this.button1.TabIndex = 106;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // picSetColor
            // 
            this.picSetColor.BackColor = System.Drawing.Color.Black;
            this.picSetColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSetColor.Location = new System.Drawing.Point(96, 53);
            this.picSetColor.Name = "picSetColor";
            this.picSetColor.Size = new System.Drawing.Size(125, 25);
            this.picSetColor.TabIndex = 61;
            this.picSetColor.TabStop = false;
            // 
            // LineColorLabel
            // 
            this.LineColorLabel.AutoSize = true;
            this.LineColorLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LineColorLabel.Location = new System.Drawing.Point(10, 60);
            this.LineColorLabel.Name = "LineColorLabel";
            this.LineColorLabel.Size = new System.Drawing.Size(44, 18);
            this.LineColorLabel.TabIndex = 104;
            this.LineColorLabel.Text = "線の色";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(96, 22);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(125, 25);
            this.txtSavePath.TabIndex = 102;
            // 
            // GeneralSavingFolderLabel
            // 
            this.GeneralSavingFolderLabel.AutoSize = true;
            this.GeneralSavingFolderLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GeneralSavingFolderLabel.Location = new System.Drawing.Point(10, 28);
            this.GeneralSavingFolderLabel.Name = "GeneralSavingFolderLabel";
            this.GeneralSavingFolderLabel.Size = new System.Drawing.Size(80, 18);
            this.GeneralSavingFolderLabel.TabIndex = 101;
            this.GeneralSavingFolderLabel.Text = "保存フォルダ";
            // 
            // btnSetSavePath
            // 
            this.btnSetSavePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetSavePath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetSavePath.Location = new System.Drawing.Point(227, 22);
            this.btnSetSavePath.Name = "btnSetSavePath";
            this.btnSetSavePath.Size = new System.Drawing.Size(24, 25);
            this.btnSetSavePath.TabIndex = 103;
            this.btnSetSavePath.Text = "...";
            this.btnSetSavePath.UseVisualStyleBackColor = true;
            this.btnSetSavePath.Click += new System.EventHandler(this.btnSetSavePath_Click);
            // 
            // grpSaveMovieFormat
            // 
            this.grpSaveMovieFormat.Controls.Add(this.cmbMovieFramerate);
            this.grpSaveMovieFormat.Controls.Add(this.cmbMovieSize);
            this.grpSaveMovieFormat.Controls.Add(this.cmbMovieFormat);
            this.grpSaveMovieFormat.Controls.Add(this.MovieFramerateLabel);
            this.grpSaveMovieFormat.Controls.Add(this.MovieSizeLabel);
            this.grpSaveMovieFormat.Controls.Add(this.MovieSavingFormatLabel);
            this.grpSaveMovieFormat.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpSaveMovieFormat.Location = new System.Drawing.Point(12, 327);
            this.grpSaveMovieFormat.Name = "grpSaveMovieFormat";
            this.grpSaveMovieFormat.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpSaveMovieFormat.Size = new System.Drawing.Size(259, 123);
            this.grpSaveMovieFormat.TabIndex = 40;
            this.grpSaveMovieFormat.TabStop = false;
            this.grpSaveMovieFormat.Text = "動画保存形式";
            // 
            // cmbMovieFramerate
            // 
            this.cmbMovieFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMovieFramerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMovieFramerate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMovieFramerate.FormattingEnabled = true;
            this.cmbMovieFramerate.Location = new System.Drawing.Point(99, 84);
            this.cmbMovieFramerate.Name = "cmbMovieFramerate";
            this.cmbMovieFramerate.Size = new System.Drawing.Size(151, 26);
            this.cmbMovieFramerate.TabIndex = 46;
            this.cmbMovieFramerate.SelectedIndexChanged += new System.EventHandler(this.cmbMovieFramerate_SelectedIndexChanged);
            // 
            // cmbMovieSize
            // 
            this.cmbMovieSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMovieSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMovieSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMovieSize.FormattingEnabled = true;
            this.cmbMovieSize.Location = new System.Drawing.Point(99, 52);
            this.cmbMovieSize.Name = "cmbMovieSize";
            this.cmbMovieSize.Size = new System.Drawing.Size(151, 26);
            this.cmbMovieSize.TabIndex = 44;
            this.cmbMovieSize.SelectedIndexChanged += new System.EventHandler(this.cmbMovieSize_SelectedIndexChanged);
            // 
            // cmbMovieFormat
            // 
            this.cmbMovieFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMovieFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMovieFormat.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMovieFormat.FormattingEnabled = true;
            this.cmbMovieFormat.Location = new System.Drawing.Point(99, 20);
            this.cmbMovieFormat.Name = "cmbMovieFormat";
            this.cmbMovieFormat.Size = new System.Drawing.Size(151, 26);
            this.cmbMovieFormat.TabIndex = 42;
            this.cmbMovieFormat.SelectedIndexChanged += new System.EventHandler(this.cmbMovieFormat_SelectedIndexChanged);
            // 
            // MovieFramerateLabel
            // 
            this.MovieFramerateLabel.AutoSize = true;
            this.MovieFramerateLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MovieFramerateLabel.Location = new System.Drawing.Point(9, 87);
            this.MovieFramerateLabel.Name = "MovieFramerateLabel";
            this.MovieFramerateLabel.Size = new System.Drawing.Size(92, 18);
            this.MovieFramerateLabel.TabIndex = 45;
            this.MovieFramerateLabel.Text = "フレームレート";
            // 
            // MovieSizeLabel
            // 
            this.MovieSizeLabel.AutoSize = true;
            this.MovieSizeLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MovieSizeLabel.Location = new System.Drawing.Point(9, 55);
            this.MovieSizeLabel.Name = "MovieSizeLabel";
            this.MovieSizeLabel.Size = new System.Drawing.Size(44, 18);
            this.MovieSizeLabel.TabIndex = 43;
            this.MovieSizeLabel.Text = "サイズ";
            // 
            // MovieSavingFormatLabel
            // 
            this.MovieSavingFormatLabel.AutoSize = true;
            this.MovieSavingFormatLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MovieSavingFormatLabel.Location = new System.Drawing.Point(9, 23);
            this.MovieSavingFormatLabel.Name = "MovieSavingFormatLabel";
            this.MovieSavingFormatLabel.Size = new System.Drawing.Size(56, 18);
            this.MovieSavingFormatLabel.TabIndex = 41;
            this.MovieSavingFormatLabel.Text = "保存形式";
            // 
            // grpSaveImageFormat
            // 
            this.grpSaveImageFormat.Controls.Add(this.cmbImageSize);
            this.grpSaveImageFormat.Controls.Add(this.ImageSizeLabel);
            this.grpSaveImageFormat.Controls.Add(this.cmbImageFormat);
            this.grpSaveImageFormat.Controls.Add(this.ImageSavingFormatLabel);
            this.grpSaveImageFormat.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpSaveImageFormat.Location = new System.Drawing.Point(12, 456);
            this.grpSaveImageFormat.Name = "grpSaveImageFormat";
            this.grpSaveImageFormat.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpSaveImageFormat.Size = new System.Drawing.Size(259, 98);
            this.grpSaveImageFormat.TabIndex = 60;
            this.grpSaveImageFormat.TabStop = false;
            this.grpSaveImageFormat.Text = "静止画保存形式";
            // 
            // cmbImageSize
            // 
            this.cmbImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbImageSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbImageSize.FormattingEnabled = true;
            this.cmbImageSize.Location = new System.Drawing.Point(99, 55);
            this.cmbImageSize.Name = "cmbImageSize";
            this.cmbImageSize.Size = new System.Drawing.Size(151, 26);
            this.cmbImageSize.TabIndex = 64;
            this.cmbImageSize.SelectedIndexChanged += new System.EventHandler(this.cmbImageSize_SelectedIndexChanged);
            // 
            // ImageSizeLabel
            // 
            this.ImageSizeLabel.AutoSize = true;
            this.ImageSizeLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ImageSizeLabel.Location = new System.Drawing.Point(9, 58);
            this.ImageSizeLabel.Name = "ImageSizeLabel";
            this.ImageSizeLabel.Size = new System.Drawing.Size(44, 18);
            this.ImageSizeLabel.TabIndex = 63;
            this.ImageSizeLabel.Text = "サイズ";
            // 
            // cmbImageFormat
            // 
            this.cmbImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbImageFormat.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbImageFormat.FormattingEnabled = true;
            this.cmbImageFormat.Location = new System.Drawing.Point(99, 23);
            this.cmbImageFormat.Name = "cmbImageFormat";
            this.cmbImageFormat.Size = new System.Drawing.Size(151, 26);
            this.cmbImageFormat.TabIndex = 62;
            this.cmbImageFormat.SelectedIndexChanged += new System.EventHandler(this.cmbImageFormat_SelectedIndexChanged);
            // 
            // ImageSavingFormatLabel
            // 
            this.ImageSavingFormatLabel.AutoSize = true;
            this.ImageSavingFormatLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ImageSavingFormatLabel.Location = new System.Drawing.Point(9, 26);
            this.ImageSavingFormatLabel.Name = "ImageSavingFormatLabel";
            this.ImageSavingFormatLabel.Size = new System.Drawing.Size(56, 18);
            this.ImageSavingFormatLabel.TabIndex = 61;
            this.ImageSavingFormatLabel.Text = "保存形式";
            // 
            // grpEffect
            // 
            this.grpEffect.Controls.Add(this.btnResetEffect);
            this.grpEffect.Controls.Add(this.tbTemperature);
            this.grpEffect.Controls.Add(this.ColorTempretureLabel);
            this.grpEffect.Controls.Add(this.tbBrightness);
            this.grpEffect.Controls.Add(this.BrightnessLabel);
            this.grpEffect.Controls.Add(this.tbSaturation);
            this.grpEffect.Controls.Add(this.SaturationLabel);
            this.grpEffect.Controls.Add(this.tbContrast);
            this.grpEffect.Controls.Add(this.ContrastLabel);
            this.grpEffect.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpEffect.Location = new System.Drawing.Point(12, 560);
            this.grpEffect.Name = "grpEffect";
            this.grpEffect.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpEffect.Size = new System.Drawing.Size(260, 220);
            this.grpEffect.TabIndex = 80;
            this.grpEffect.TabStop = false;
            this.grpEffect.Text = "エフェクト";
            // 
            // btnResetEffect
            // 
            this.btnResetEffect.BackColor = System.Drawing.Color.Transparent;
            this.btnResetEffect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetEffect.Location = new System.Drawing.Point(13, 173);
            this.btnResetEffect.Name = "btnResetEffect";
            this.btnResetEffect.Size = new System.Drawing.Size(238, 25);
            this.btnResetEffect.TabIndex = 89;
            this.btnResetEffect.Text = "リセット";
            this.btnResetEffect.UseVisualStyleBackColor = true;
            this.btnResetEffect.Click += new System.EventHandler(this.btnResetEffect_Click);
            // 
            // tbTemperature
            // 
            this.tbTemperature.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTemperature.Location = new System.Drawing.Point(100, 125);
            this.tbTemperature.Minimum = -10;
            this.tbTemperature.Name = "tbTemperature";
            this.tbTemperature.Size = new System.Drawing.Size(151, 45);
            this.tbTemperature.TabIndex = 88;
            this.tbTemperature.TickFrequency = 2;
            this.tbTemperature.Scroll += new System.EventHandler(this.tbTemperature_Scroll);
            // 
            // ColorTempretureLabel
            // 
            this.ColorTempretureLabel.AutoSize = true;
            this.ColorTempretureLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ColorTempretureLabel.Location = new System.Drawing.Point(10, 130);
            this.ColorTempretureLabel.Name = "ColorTempretureLabel";
            this.ColorTempretureLabel.Size = new System.Drawing.Size(44, 18);
            this.ColorTempretureLabel.TabIndex = 87;
            this.ColorTempretureLabel.Text = "色温度";
            // 
            // tbBrightness
            // 
            this.tbBrightness.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBrightness.Location = new System.Drawing.Point(100, 90);
            this.tbBrightness.Minimum = -10;
            this.tbBrightness.Name = "tbBrightness";
            this.tbBrightness.Size = new System.Drawing.Size(151, 45);
            this.tbBrightness.TabIndex = 86;
            this.tbBrightness.TickFrequency = 2;
            this.tbBrightness.Scroll += new System.EventHandler(this.tbBrightness_Scroll);
            // 
            // BrightnessLabel
            // 
            this.BrightnessLabel.AutoSize = true;
            this.BrightnessLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BrightnessLabel.Location = new System.Drawing.Point(10, 95);
            this.BrightnessLabel.Name = "BrightnessLabel";
            this.BrightnessLabel.Size = new System.Drawing.Size(32, 18);
            this.BrightnessLabel.TabIndex = 85;
            this.BrightnessLabel.Text = "明度";
            // 
            // tbSaturation
            // 
            this.tbSaturation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSaturation.Location = new System.Drawing.Point(100, 55);
            this.tbSaturation.Minimum = -10;
            this.tbSaturation.Name = "tbSaturation";
            this.tbSaturation.Size = new System.Drawing.Size(151, 45);
            this.tbSaturation.TabIndex = 84;
            this.tbSaturation.TickFrequency = 2;
            this.tbSaturation.Scroll += new System.EventHandler(this.tbSaturation_Scroll);
            // 
            // SaturationLabel
            // 
            this.SaturationLabel.AutoSize = true;
            this.SaturationLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SaturationLabel.Location = new System.Drawing.Point(10, 60);
            this.SaturationLabel.Name = "SaturationLabel";
            this.SaturationLabel.Size = new System.Drawing.Size(32, 18);
            this.SaturationLabel.TabIndex = 83;
            this.SaturationLabel.Text = "彩度";
            // 
            // tbContrast
            // 
            this.tbContrast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbContrast.Location = new System.Drawing.Point(100, 20);
            this.tbContrast.Minimum = -10;
            this.tbContrast.Name = "tbContrast";
            this.tbContrast.Size = new System.Drawing.Size(151, 45);
            this.tbContrast.TabIndex = 82;
            this.tbContrast.TickFrequency = 2;
            this.tbContrast.Scroll += new System.EventHandler(this.tbContrast_Scroll);
            // 
            // ContrastLabel
            // 
            this.ContrastLabel.AutoSize = true;
            this.ContrastLabel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ContrastLabel.Location = new System.Drawing.Point(10, 25);
            this.ContrastLabel.Name = "ContrastLabel";
            this.ContrastLabel.Size = new System.Drawing.Size(80, 18);
            this.ContrastLabel.TabIndex = 81;
            this.ContrastLabel.Text = "コントラスト";
            // 
            // grpMode
            // 
            this.grpMode.Controls.Add(this.btnMode);
            this.grpMode.Controls.Add(this.cmbMode);
            this.grpMode.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpMode.Location = new System.Drawing.Point(12, 12);
            this.grpMode.Name = "grpMode";
            this.grpMode.Padding = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grpMode.Size = new System.Drawing.Size(259, 62);
            this.grpMode.TabIndex = 0;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "モード";
            // 
            // btnMode
            // 
            this.btnMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMode.Location = new System.Drawing.Point(197, 20);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(52, 26);
            this.btnMode.TabIndex = 2;
            this.btnMode.Text = "変更";
            this.btnMode.UseVisualStyleBackColor = true;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMode.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(10, 20);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(180, 26);
            this.cmbMode.TabIndex = 1;
            // 
            // tmrCmdTimeout
            // 
            this.tmrCmdTimeout.Interval = 1000;
            this.tmrCmdTimeout.Tick += new System.EventHandler(this.tmrCmdTimeout_Tick);
            // 
            // port
            // 
            this.port.BaudRate = 4800;
            // Mono does not implement the DiscardNull setter (it throws NotImplementedException).
            if (System.Type.GetType("Mono.Runtime") == null) this.port.DiscardNull = true;
            this.port.ReadTimeout = 500;
            this.port.WriteTimeout = 500;
            this.port.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.port_ErrorReceived);
            this.port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
            // 
            // FormSettings
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(286, 888);
            this.Controls.Add(this.grpMode);
            this.Controls.Add(this.grpFunction);
            this.Controls.Add(this.grpOther);
            this.Controls.Add(this.grpSaveMovieFormat);
            this.Controls.Add(this.grpSaveImageFormat);
            this.Controls.Add(this.grpEffect);
            this.Name = "FormSettings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.grpFunction.ResumeLayout(false);
            this.grpMeasure.ResumeLayout(false);
            this.grpMeasure.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpZoom.ResumeLayout(false);
            this.grpZoom.PerformLayout();
            this.grpDisplay.ResumeLayout(false);
            this.grpDisplay.PerformLayout();
            this.grpOther.ResumeLayout(false);
            this.grpOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetColor)).EndInit();
            this.grpSaveMovieFormat.ResumeLayout(false);
            this.grpSaveMovieFormat.PerformLayout();
            this.grpSaveImageFormat.ResumeLayout(false);
            this.grpSaveImageFormat.PerformLayout();
            this.grpEffect.ResumeLayout(false);
            this.grpEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContrast)).EndInit();
            this.grpMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private System.Windows.Forms.Button btnSetSavePath;

        private System.Windows.Forms.GroupBox grpEffect;
        private System.Windows.Forms.Button btnResetEffect;
        private System.Windows.Forms.TrackBar tbTemperature;
        private System.Windows.Forms.Label ColorTempretureLabel;
        private System.Windows.Forms.TrackBar tbBrightness;
        private System.Windows.Forms.Label BrightnessLabel;
        private System.Windows.Forms.TrackBar tbSaturation;
        private System.Windows.Forms.Label SaturationLabel;
        private System.Windows.Forms.TrackBar tbContrast;
        private System.Windows.Forms.Label ContrastLabel;
        private System.Windows.Forms.GroupBox grpSaveImageFormat;
        private System.Windows.Forms.ComboBox cmbImageSize;
        private System.Windows.Forms.Label ImageSizeLabel;
        private System.Windows.Forms.ComboBox cmbImageFormat;
        private System.Windows.Forms.Label ImageSavingFormatLabel;
        private System.Windows.Forms.GroupBox grpSaveMovieFormat;
        private System.Windows.Forms.ComboBox cmbMovieFramerate;
        private System.Windows.Forms.ComboBox cmbMovieSize;
        private System.Windows.Forms.ComboBox cmbMovieFormat;
        private System.Windows.Forms.Label MovieFramerateLabel;
        private System.Windows.Forms.Label MovieSizeLabel;
        private System.Windows.Forms.Label MovieSavingFormatLabel;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Label GeneralSavingFolderLabel;
        private System.Windows.Forms.Label LineColorLabel;
        private System.Windows.Forms.PictureBox picSetColor;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox grpFunction;
        private System.Windows.Forms.GroupBox grpScale;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.GroupBox grpZoom;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.RadioButton rdoDisplay2;
        private System.Windows.Forms.RadioButton rdoDisplay1;
        private System.Windows.Forms.CheckBox chkScalebar2;
        private System.Windows.Forms.CheckBox chkScalebar1;
        private System.Windows.Forms.CheckBox chkZoom2;
        private System.Windows.Forms.CheckBox chkZoom1;
        private System.Windows.Forms.CheckBox chkZoom0;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Timer tmrCmdTimeout;
        private System.IO.Ports.SerialPort port;
        private System.Windows.Forms.Button btnMode;
        private System.Windows.Forms.GroupBox grpMeasure;
        private System.Windows.Forms.Label lblMeasure;
        private System.Windows.Forms.RadioButton rdoMeasure2;
        private System.Windows.Forms.RadioButton rdoMeasure1;
    }
}

namespace Pelranex
{
    partial class FormImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Screen2 = new OpenTK.GLControl();
            this.Screen1 = new OpenTK.GLControl();
            this.Screen1ControlPanel = new System.Windows.Forms.Panel();
            this.Screen1Slider = new System.Windows.Forms.TrackBar();
            this.pnlDummy3 = new System.Windows.Forms.Panel();
            this.pnlDummy1 = new System.Windows.Forms.Panel();
            this.screen1ImageButtonPanel = new System.Windows.Forms.Panel();
            this.Screen1PhotographingButton = new System.Windows.Forms.Button();
            this.Screen1RecordStartStopButton = new System.Windows.Forms.Button();
            this.Screen1MovieButtonPanel = new System.Windows.Forms.Panel();
            this.Screen1StopButton = new System.Windows.Forms.Button();
            this.Screen1PlayHaltButton = new System.Windows.Forms.Button();
            this.Screen2ControlPanel = new System.Windows.Forms.Panel();
            this.Screen2Slider = new System.Windows.Forms.TrackBar();
            this.pnlDummy4 = new System.Windows.Forms.Panel();
            this.pnlDummy2 = new System.Windows.Forms.Panel();
            this.Screen2ButtonPanel = new System.Windows.Forms.Panel();
            this.Screen2StopButton = new System.Windows.Forms.Button();
            this.Screen2PlayHaltButton = new System.Windows.Forms.Button();
            this.tmrCameraCheck = new System.Windows.Forms.Timer(this.components);
            this.tmrFps = new System.Windows.Forms.Timer(this.components);
            this.Screen1ControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Screen1Slider)).BeginInit();
            this.screen1ImageButtonPanel.SuspendLayout();
            this.Screen1MovieButtonPanel.SuspendLayout();
            this.Screen2ControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Screen2Slider)).BeginInit();
            this.Screen2ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Screen2
            // 
            this.Screen2.AllowDrop = true;
            this.Screen2.BackColor = System.Drawing.Color.Black;
            this.Screen2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Screen2.Location = new System.Drawing.Point(665, 0);
            this.Screen2.Name = "Screen2";
            this.Screen2.Size = new System.Drawing.Size(293, 551);
            this.Screen2.TabIndex = 0;
            this.Screen2.VSync = false;
            this.Screen2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Screen2_DragDrop);
            this.Screen2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Screen2_DragEnter);
            // 
            // Screen1
            // 
            this.Screen1.AllowDrop = true;
            this.Screen1.BackColor = System.Drawing.Color.Black;
            this.Screen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Screen1.Location = new System.Drawing.Point(0, 0);
            this.Screen1.Name = "Screen1";
            this.Screen1.Size = new System.Drawing.Size(665, 551);
            this.Screen1.TabIndex = 1;
            this.Screen1.VSync = false;
            this.Screen1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Screen1_DragDrop);
            this.Screen1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Screen1_DragEnter);
            this.Screen1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Screen1_MouseDown);
            this.Screen1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Screen1_MouseUp);
            // 
            // Screen1ControlPanel
            // 
            this.Screen1ControlPanel.Controls.Add(this.Screen1Slider);
            this.Screen1ControlPanel.Controls.Add(this.pnlDummy3);
            this.Screen1ControlPanel.Controls.Add(this.pnlDummy1);
            this.Screen1ControlPanel.Controls.Add(this.screen1ImageButtonPanel);
            this.Screen1ControlPanel.Controls.Add(this.Screen1MovieButtonPanel);
            this.Screen1ControlPanel.Location = new System.Drawing.Point(0, 491);
            this.Screen1ControlPanel.Name = "Screen1ControlPanel";
            this.Screen1ControlPanel.Size = new System.Drawing.Size(488, 60);
            this.Screen1ControlPanel.TabIndex = 3;
            // 
            // Screen1Slider
            // 
            this.Screen1Slider.Cursor = System.Windows.Forms.Cursors.Default;
            this.Screen1Slider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Screen1Slider.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Screen1Slider.Location = new System.Drawing.Point(113, 15);
            this.Screen1Slider.Name = "Screen1Slider";
            this.Screen1Slider.Size = new System.Drawing.Size(266, 30);
            this.Screen1Slider.TabIndex = 6;
            this.Screen1Slider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Screen1Slider.Scroll += new System.EventHandler(this.Screen1Slider_Scroll);
            // 
            // pnlDummy3
            // 
            this.pnlDummy3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDummy3.Location = new System.Drawing.Point(113, 0);
            this.pnlDummy3.Name = "pnlDummy3";
            this.pnlDummy3.Size = new System.Drawing.Size(266, 15);
            this.pnlDummy3.TabIndex = 8;
            // 
            // pnlDummy1
            // 
            this.pnlDummy1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDummy1.Location = new System.Drawing.Point(113, 45);
            this.pnlDummy1.Name = "pnlDummy1";
            this.pnlDummy1.Size = new System.Drawing.Size(266, 15);
            this.pnlDummy1.TabIndex = 7;
            // 
            // screen1ImageButtonPanel
            // 
            this.screen1ImageButtonPanel.Controls.Add(this.Screen1PhotographingButton);
            this.screen1ImageButtonPanel.Controls.Add(this.Screen1RecordStartStopButton);
            this.screen1ImageButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.screen1ImageButtonPanel.Location = new System.Drawing.Point(379, 0);
            this.screen1ImageButtonPanel.Name = "screen1ImageButtonPanel";
            this.screen1ImageButtonPanel.Size = new System.Drawing.Size(109, 60);
            this.screen1ImageButtonPanel.TabIndex = 5;
            // 
            // Screen1PhotographingButton
            // 
            this.Screen1PhotographingButton.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen1PhotographingButton.Location = new System.Drawing.Point(58, 12);
            this.Screen1PhotographingButton.Name = "Screen1PhotographingButton";
            this.Screen1PhotographingButton.Size = new System.Drawing.Size(40, 40);
            this.Screen1PhotographingButton.TabIndex = 5;
            this.Screen1PhotographingButton.Text = "📷";
            this.Screen1PhotographingButton.UseVisualStyleBackColor = true;
            this.Screen1PhotographingButton.Click += new System.EventHandler(this.Screen1PhotographingButton_Click);
            // 
            // Screen1RecordStartStopButton
            // 
            this.Screen1RecordStartStopButton.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen1RecordStartStopButton.Location = new System.Drawing.Point(12, 12);
            this.Screen1RecordStartStopButton.Name = "Screen1RecordStartStopButton";
            this.Screen1RecordStartStopButton.Size = new System.Drawing.Size(40, 40);
            this.Screen1RecordStartStopButton.TabIndex = 0;
            this.Screen1RecordStartStopButton.Text = "📹";
            this.Screen1RecordStartStopButton.UseVisualStyleBackColor = true;
            this.Screen1RecordStartStopButton.Click += new System.EventHandler(this.Screen1RecordStartStopButton_Click);
            // 
            // Screen1MovieButtonPanel
            // 
            this.Screen1MovieButtonPanel.Controls.Add(this.Screen1StopButton);
            this.Screen1MovieButtonPanel.Controls.Add(this.Screen1PlayHaltButton);
            this.Screen1MovieButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Screen1MovieButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.Screen1MovieButtonPanel.Name = "Screen1MovieButtonPanel";
            this.Screen1MovieButtonPanel.Size = new System.Drawing.Size(113, 60);
            this.Screen1MovieButtonPanel.TabIndex = 4;
            // 
            // Screen1StopButton
            // 
            this.Screen1StopButton.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen1StopButton.Location = new System.Drawing.Point(58, 12);
            this.Screen1StopButton.Name = "Screen1StopButton";
            this.Screen1StopButton.Size = new System.Drawing.Size(40, 40);
            this.Screen1StopButton.TabIndex = 2;
            this.Screen1StopButton.Text = "■";
            this.Screen1StopButton.UseVisualStyleBackColor = true;
            this.Screen1StopButton.Click += new System.EventHandler(this.Screen1StopButton_Click);
            // 
            // Screen1PlayHaltButton
            // 
            this.Screen1PlayHaltButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen1PlayHaltButton.Location = new System.Drawing.Point(12, 12);
            this.Screen1PlayHaltButton.Name = "Screen1PlayHaltButton";
            this.Screen1PlayHaltButton.Size = new System.Drawing.Size(40, 40);
            this.Screen1PlayHaltButton.TabIndex = 1;
            this.Screen1PlayHaltButton.Text = "▶";
            this.Screen1PlayHaltButton.UseVisualStyleBackColor = true;
            this.Screen1PlayHaltButton.Click += new System.EventHandler(this.Screen1PlayHaltButton_Click);
            // 
            // Screen2ControlPanel
            // 
            this.Screen2ControlPanel.Controls.Add(this.Screen2Slider);
            this.Screen2ControlPanel.Controls.Add(this.pnlDummy4);
            this.Screen2ControlPanel.Controls.Add(this.pnlDummy2);
            this.Screen2ControlPanel.Controls.Add(this.Screen2ButtonPanel);
            this.Screen2ControlPanel.Location = new System.Drawing.Point(486, 491);
            this.Screen2ControlPanel.Name = "Screen2ControlPanel";
            this.Screen2ControlPanel.Size = new System.Drawing.Size(472, 60);
            this.Screen2ControlPanel.TabIndex = 4;
            // 
            // Screen2Slider
            // 
            this.Screen2Slider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Screen2Slider.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Screen2Slider.Location = new System.Drawing.Point(116, 15);
            this.Screen2Slider.Name = "Screen2Slider";
            this.Screen2Slider.Size = new System.Drawing.Size(356, 30);
            this.Screen2Slider.TabIndex = 1;
            this.Screen2Slider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Screen2Slider.Scroll += new System.EventHandler(this.Screen2Slider_Scroll);
            // 
            // pnlDummy4
            // 
            this.pnlDummy4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDummy4.Location = new System.Drawing.Point(116, 0);
            this.pnlDummy4.Name = "pnlDummy4";
            this.pnlDummy4.Size = new System.Drawing.Size(356, 15);
            this.pnlDummy4.TabIndex = 9;
            // 
            // pnlDummy2
            // 
            this.pnlDummy2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDummy2.Location = new System.Drawing.Point(116, 45);
            this.pnlDummy2.Name = "pnlDummy2";
            this.pnlDummy2.Size = new System.Drawing.Size(356, 15);
            this.pnlDummy2.TabIndex = 8;
            // 
            // Screen2ButtonPanel
            // 
            this.Screen2ButtonPanel.Controls.Add(this.Screen2StopButton);
            this.Screen2ButtonPanel.Controls.Add(this.Screen2PlayHaltButton);
            this.Screen2ButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Screen2ButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.Screen2ButtonPanel.Name = "Screen2ButtonPanel";
            this.Screen2ButtonPanel.Size = new System.Drawing.Size(116, 60);
            this.Screen2ButtonPanel.TabIndex = 0;
            // 
            // Screen2StopButton
            // 
            this.Screen2StopButton.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen2StopButton.Location = new System.Drawing.Point(62, 12);
            this.Screen2StopButton.Name = "Screen2StopButton";
            this.Screen2StopButton.Size = new System.Drawing.Size(40, 40);
            this.Screen2StopButton.TabIndex = 3;
            this.Screen2StopButton.Text = "■";
            this.Screen2StopButton.UseVisualStyleBackColor = true;
            this.Screen2StopButton.Click += new System.EventHandler(this.Screen2StopButton_Click);
            // 
            // Screen2PlayHaltButton
            // 
            this.Screen2PlayHaltButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Screen2PlayHaltButton.Location = new System.Drawing.Point(14, 12);
            this.Screen2PlayHaltButton.Name = "Screen2PlayHaltButton";
            this.Screen2PlayHaltButton.Size = new System.Drawing.Size(40, 40);
            this.Screen2PlayHaltButton.TabIndex = 4;
            this.Screen2PlayHaltButton.Text = "▶";
            this.Screen2PlayHaltButton.UseVisualStyleBackColor = true;
            this.Screen2PlayHaltButton.Click += new System.EventHandler(this.Screen2PlayHaltButton_Click);
            // 
            // tmrCameraCheck
            // 
            this.tmrCameraCheck.Interval = 500;
            this.tmrCameraCheck.Tick += new System.EventHandler(this.tmrCameraCheck_Tick);
            // 
            // tmrFps
            // 
            this.tmrFps.Interval = 1000;
            this.tmrFps.Tick += new System.EventHandler(this.tmrFps_Tick);
            // 
            // FormImage
            // 
            this.ClientSize = new System.Drawing.Size(958, 551);
            this.Controls.Add(this.Screen2ControlPanel);
            this.Controls.Add(this.Screen1ControlPanel);
            this.Controls.Add(this.Screen1);
            this.Controls.Add(this.Screen2);
            this.Name = "FormImage";
            this.Load += new System.EventHandler(this.FormImage_Load);
            this.Resize += new System.EventHandler(this.FormImage_Resize);
            this.Screen1ControlPanel.ResumeLayout(false);
            this.Screen1ControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Screen1Slider)).EndInit();
            this.screen1ImageButtonPanel.ResumeLayout(false);
            this.Screen1MovieButtonPanel.ResumeLayout(false);
            this.Screen2ControlPanel.ResumeLayout(false);
            this.Screen2ControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Screen2Slider)).EndInit();
            this.Screen2ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private OpenTK.GLControl Screen2;
        private OpenTK.GLControl Screen1;
        private System.Windows.Forms.Panel Screen1ControlPanel;
        private System.Windows.Forms.TrackBar Screen1Slider;
        private System.Windows.Forms.Panel screen1ImageButtonPanel;
        private System.Windows.Forms.Button Screen1PhotographingButton;
        private System.Windows.Forms.Panel Screen1MovieButtonPanel;
        private System.Windows.Forms.Button Screen1StopButton;
        private System.Windows.Forms.Button Screen1PlayHaltButton;
        private System.Windows.Forms.Button Screen1RecordStartStopButton;
        private System.Windows.Forms.Panel Screen2ControlPanel;
        private System.Windows.Forms.TrackBar Screen2Slider;
        private System.Windows.Forms.Panel Screen2ButtonPanel;
        private System.Windows.Forms.Button Screen2StopButton;
        private System.Windows.Forms.Button Screen2PlayHaltButton;
        private System.Windows.Forms.Panel pnlDummy1;
        private System.Windows.Forms.Panel pnlDummy2;
        private System.Windows.Forms.Timer tmrCameraCheck;
        private System.Windows.Forms.Timer tmrFps;
        private System.Windows.Forms.Panel pnlDummy3;
        private System.Windows.Forms.Panel pnlDummy4;
    }
}

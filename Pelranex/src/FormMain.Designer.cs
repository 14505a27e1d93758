namespace Pelranex
{
    partial class FormMain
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

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.DockMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.MenuBar = new System.Windows.Forms.MenuStrip();
            this.FileOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenScreen1MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenScreen2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewChangeScreen1MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewChangeScreen2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewShowThumbnailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewShowSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SpSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // DockMain
            // 
            this.DockMain.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DockMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DockMain.DockRightPortion = 300D;
            this.DockMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.DockMain.Location = new System.Drawing.Point(0, 24);
            this.DockMain.Name = "DockMain";
            this.DockMain.Size = new System.Drawing.Size(933, 426);
            this.DockMain.TabIndex = 0;
            this.DockMain.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme();
            // 
            // MenuBar
            // 
            this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileOpenMenuItem,
            this.ViewMenuItem,
            this.SettingMenuItem});
            this.MenuBar.Location = new System.Drawing.Point(0, 0);
            this.MenuBar.Name = "MenuBar";
            this.MenuBar.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.MenuBar.Size = new System.Drawing.Size(933, 24);
            this.MenuBar.TabIndex = 1;
            this.MenuBar.Text = "menuStrip1";
            // 
            // FileOpenMenuItem
            // 
            this.FileOpenMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileOpenScreen1MenuItem,
            this.FileOpenScreen2MenuItem});
            this.FileOpenMenuItem.Name = "FileOpenMenuItem";
            this.FileOpenMenuItem.Size = new System.Drawing.Size(95, 20);
            this.FileOpenMenuItem.Text = "ファイルを開く(&F)";
            // 
            // FileOpenScreen1MenuItem
            // 
            this.FileOpenScreen1MenuItem.Name = "FileOpenScreen1MenuItem";
            this.FileOpenScreen1MenuItem.Size = new System.Drawing.Size(124, 22);
            this.FileOpenScreen1MenuItem.Text = "画面１(&F)";
            this.FileOpenScreen1MenuItem.Click += new System.EventHandler(this.FileOpenScreen1MenuItem_Click);
            // 
            // FileOpenScreen2MenuItem
            // 
            this.FileOpenScreen2MenuItem.Name = "FileOpenScreen2MenuItem";
            this.FileOpenScreen2MenuItem.Size = new System.Drawing.Size(124, 22);
            this.FileOpenScreen2MenuItem.Text = "画面２(&S)";
            this.FileOpenScreen2MenuItem.Click += new System.EventHandler(this.FileOpenScreen2MenuItem_Click);
            // 
            // ViewMenuItem
            // 
            this.ViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewChangeScreen1MenuItem,
            this.ViewChangeScreen2MenuItem,
            this.ViewShowThumbnailMenuItem,
            this.ViewShowSettingsMenuItem,
            this.menuItemReverse});
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new System.Drawing.Size(58, 20);
            this.ViewMenuItem.Text = "画面(&V)";
            // 
            // ViewChangeScreen1MenuItem
            // 
            this.ViewChangeScreen1MenuItem.Name = "ViewChangeScreen1MenuItem";
            this.ViewChangeScreen1MenuItem.Size = new System.Drawing.Size(184, 22);
            this.ViewChangeScreen1MenuItem.Text = "１画面表示(&1)";
            this.ViewChangeScreen1MenuItem.Click += new System.EventHandler(this.ViewChangeScreen1MenuItem_Click);
            // 
            // ViewChangeScreen2MenuItem
            // 
            this.ViewChangeScreen2MenuItem.Name = "ViewChangeScreen2MenuItem";
            this.ViewChangeScreen2MenuItem.Size = new System.Drawing.Size(184, 22);
            this.ViewChangeScreen2MenuItem.Text = "２画面表示(&2)";
            this.ViewChangeScreen2MenuItem.Click += new System.EventHandler(this.ViewChangeScreen2MenuItem_Click);
            // 
            // ViewShowThumbnailMenuItem
            // 
            this.ViewShowThumbnailMenuItem.Name = "ViewShowThumbnailMenuItem";
            this.ViewShowThumbnailMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ViewShowThumbnailMenuItem.Text = "サムネイル画面表示(&T)";
            this.ViewShowThumbnailMenuItem.Click += new System.EventHandler(this.ViewShowThumbnailMenuItem_Click);
            // 
            // ViewShowSettingsMenuItem
            // 
            this.ViewShowSettingsMenuItem.Name = "ViewShowSettingsMenuItem";
            this.ViewShowSettingsMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ViewShowSettingsMenuItem.Text = "設定画面表示(&S)";
            this.ViewShowSettingsMenuItem.Click += new System.EventHandler(this.ViewShowSettingsMenuItem_Click);
            // 
            // menuItemReverse
            // 
            this.menuItemReverse.Name = "menuItemReverse";
            this.menuItemReverse.Size = new System.Drawing.Size(184, 22);
            this.menuItemReverse.Text = "反転表示(&R)";
            this.menuItemReverse.Click += new System.EventHandler(this.menuItemReverse_Click);
            // 
            // SettingMenuItem
            // 
            this.SettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SpSettingMenuItem});
            this.SettingMenuItem.Name = "SettingMenuItem";
            this.SettingMenuItem.Size = new System.Drawing.Size(60, 20);
            this.SettingMenuItem.Text = "設定 (&S)";
            this.SettingMenuItem.Visible = false;
            // 
            // SpSettingMenuItem
            // 
            this.SpSettingMenuItem.Name = "SpSettingMenuItem";
            this.SpSettingMenuItem.Size = new System.Drawing.Size(122, 22);
            this.SpSettingMenuItem.Text = "特殊設定";
            this.SpSettingMenuItem.Click += new System.EventHandler(this.SpSettingMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 450);
            this.Controls.Add(this.DockMain);
            this.Controls.Add(this.MenuBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuBar;
            this.Name = "FormMain";
            this.Text = "Pelranex ver 1.0.0.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.MenuBar.ResumeLayout(false);
            this.MenuBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip MenuBar;
        private System.Windows.Forms.ToolStripMenuItem FileOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpenScreen1MenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpenScreen2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewChangeScreen1MenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewChangeScreen2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewShowThumbnailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewShowSettingsMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel DockMain;
        private System.Windows.Forms.ToolStripMenuItem menuItemReverse;
        private System.Windows.Forms.ToolStripMenuItem SettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SpSettingMenuItem;
    }
}

namespace Pelranex
{
	partial class FormThumbnail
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
			this.ThumbnailListPanel = new System.Windows.Forms.ListView();
			this.menuThumbnail = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemThumbPlay1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemThumbPlay2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemThumbMove = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemThumbDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemThumbSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemThumbUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.ThumbnailList = new System.Windows.Forms.ImageList(this.components);
			this.menuItemThumbSaveAsName = new System.Windows.Forms.ToolStripMenuItem();
			this.DlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuThumbnail.SuspendLayout();
			this.SuspendLayout();
			// 
			// ThumbnailListPanel
			// 
			this.ThumbnailListPanel.BackColor = System.Drawing.Color.White;
			this.ThumbnailListPanel.ContextMenuStrip = this.menuThumbnail;
			this.ThumbnailListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ThumbnailListPanel.LabelEdit = true;
			this.ThumbnailListPanel.Location = new System.Drawing.Point(0, 0);
			this.ThumbnailListPanel.Name = "ThumbnailListPanel";
			this.ThumbnailListPanel.Size = new System.Drawing.Size(1040, 205);
			this.ThumbnailListPanel.TabIndex = 1;
			this.ThumbnailListPanel.UseCompatibleStateImageBehavior = false;
			this.ThumbnailListPanel.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ThumbnailListPanel_AfterLabelEdit);
			this.ThumbnailListPanel.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ThumbnailListPanel_BeforeLabelEdit);
			this.ThumbnailListPanel.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ThumbnailListPanel_ItemDrag);
			this.ThumbnailListPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ThumbnailListPanel_MouseDoubleClick);
			// 
			// menuThumbnail
			// 
			this.menuThumbnail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemThumbPlay1,
			this.menuItemThumbPlay2,
			this.toolStripSeparator1,
			this.menuItemThumbMove,
			this.menuItemThumbSaveAsName,
			this.menuItemThumbSave,
			this.toolStripSeparator2,
			this.menuItemThumbDelete,
			this.toolStripSeparator3,
			this.menuItemThumbUpdate});
			this.menuThumbnail.Name = "menuThumbnail";
			this.menuThumbnail.Size = new System.Drawing.Size(181, 176);
			// 
			// menuItemThumbPlay1
			// 
			this.menuItemThumbPlay1.Name = "menuItemThumbPlay1";
			this.menuItemThumbPlay1.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbPlay1.Text = "画面１で再生(&1)";
			this.menuItemThumbPlay1.Click += new System.EventHandler(this.menuItemThumbPlay1_Click);
			// 
			// menuItemThumbPlay2
			// 
			this.menuItemThumbPlay2.Name = "menuItemThumbPlay2";
			this.menuItemThumbPlay2.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbPlay2.Text = "画面２で再生(&2)";
			this.menuItemThumbPlay2.Click += new System.EventHandler(this.menuItemThumbPlay2_Click);
			// 
			// menuItemThumbMove
			// 
			this.menuItemThumbMove.Name = "menuItemThumbMove";
			this.menuItemThumbMove.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbMove.Text = "名前の変更(&M)";
			this.menuItemThumbMove.Click += new System.EventHandler(this.menuItemThumbMove_Click);
			// 
			// menuItemThumbDelete
			// 
			this.menuItemThumbDelete.Name = "menuItemThumbDelete";
			this.menuItemThumbDelete.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbDelete.Text = "削除(&D)";
			this.menuItemThumbDelete.Click += new System.EventHandler(this.menuItemThumbDelete_Click);
			// 
			// menuItemThumbSave
			// 
			this.menuItemThumbSave.Name = "menuItemThumbSave";
			this.menuItemThumbSave.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbSave.Text = "別フォルダへ保存(&A)";
			this.menuItemThumbSave.Click += new System.EventHandler(this.menuItemThumbSave_Click);
			// 
			// menuItemThumbUpdate
			// 
			this.menuItemThumbUpdate.Name = "menuItemThumbUpdate";
			this.menuItemThumbUpdate.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbUpdate.Text = "最新の情報に更新(&R)";
			this.menuItemThumbUpdate.Click += new System.EventHandler(this.menuItemThumbUpdate_Click);
			// 
			// ThumbnailList
			// 
			this.ThumbnailList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ThumbnailList.ImageSize = new System.Drawing.Size(16, 16);
			this.ThumbnailList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menuItemThumbSaveAsName
			// 
			this.menuItemThumbSaveAsName.Name = "menuItemThumbSaveAsName";
			this.menuItemThumbSaveAsName.Size = new System.Drawing.Size(180, 22);
			this.menuItemThumbSaveAsName.Text = "名前を付けて保存(&S)";
			this.menuItemThumbSaveAsName.Click += new System.EventHandler(this.menuItemThumbSaveAsName_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
			// 
			// FormThumbnail
			// 
			this.ClientSize = new System.Drawing.Size(1040, 205);
			this.Controls.Add(this.ThumbnailListPanel);
			this.Name = "FormThumbnail";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormThumbnail_FormClosing);
			this.Load += new System.EventHandler(this.FormThumbnail_Load);
			this.menuThumbnail.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ListView ThumbnailListPanel;
		private System.Windows.Forms.ImageList ThumbnailList;
		private System.Windows.Forms.ContextMenuStrip menuThumbnail;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbDelete;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbSave;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbUpdate;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbPlay1;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbPlay2;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbMove;
		private System.Windows.Forms.ToolStripMenuItem menuItemThumbSaveAsName;
		private System.Windows.Forms.SaveFileDialog DlgSaveFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}

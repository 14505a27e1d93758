/*
 * Shows the files in the shared save folder as a newest-first grid of 60x60 thumbnails and acts on
 * the chosen files. FileLoad rebuilds the whole list from disk: images are loaded directly, and
 * MP4/AVI files give their first frame through OpenCV. A FileSystemWatcher on the same folder
 * calls FileLoad again when files are created, deleted or renamed, so the view follows outside
 * changes. The context menu and mouse handlers play, rename, delete to the recycle bin, move
 * elsewhere or drag files, always joining VM.save_path with the item text. The label-edit pair
 * shares label_old, which BeforeLabelEdit must set before AfterLabelEdit renames the file on disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenCvSharp;
using System.Timers;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

namespace Pelranex
{
	public partial class FormThumbnail : DockContent
	{
		/// <summary>
		/// Shared singleton holding the save and move folders, display mode, cursor and the image
		/// form that plays files.
		/// </summary>
		private VariableManager VM = VariableManager.getInstance();

		/// <summary>
		/// Null whenever the folder is not being watched; ReleaseWatchFolder and SetWatchFolder are
		/// the only code that changes it.
		/// </summary>
		private FileSystemWatcher watcher = null;
		public FormThumbnail()
		{
			InitializeComponent();
			
		}

		private void FormThumbnail_Load(object sender, EventArgs e)
		{
			// The watcher is attached before the first load, so files added during loading still
			// trigger a reload.
			SetWatchFolder();
			FileLoad();
			this.Cursor = VM.cursor;
			menuThumbnail.Cursor = VM.cursor;
		}

		//監視の解除.
		public void ReleaseWatchFolder()
		{
			if (watcher != null)
			{
				watcher.EnableRaisingEvents = false; //監視を終了
				watcher.Dispose(); //リソースを解放
				watcher = null;
			}
		}

		/// <summary>
		/// Replaces any existing watcher first, so repeated calls never leave two watchers that
		/// would each reload the list.
		/// </summary>
		public void SetWatchFolder()
		{
			if (watcher != null)
			{
				watcher.EnableRaisingEvents = false;
				watcher.Dispose();
				watcher = null;
			}
			watcher = new FileSystemWatcher();
			watcher.Path = VM.save_path;
			//属性のうち、フォルダへの書き込み時間の変更を監視
			watcher.NotifyFilter = (NotifyFilters.FileName
									| NotifyFilters.DirectoryName
									| NotifyFilters.LastWrite
									| NotifyFilters.LastAccess);
			//すべてのファイルに対して、監視を行う（ワイルドカード）
			watcher.Filter = "";
			//イベントを受け取るオブジェクトを指定
			//ここのthisは、フォームのオブジェクト
			watcher.SynchronizingObject = this;
			//イベントの追加
			watcher.Changed += new FileSystemEventHandler(watcher_Changed);
			// All four events share one handler; Renamed passes RenamedEventArgs, which derives
			// from FileSystemEventArgs.
			watcher.Created += new FileSystemEventHandler(watcher_Changed);
			watcher.Deleted += new FileSystemEventHandler(watcher_Changed);
			watcher.Renamed += new RenamedEventHandler(watcher_Changed);
			// SynchronizingObject makes these events run on the form's UI thread, so the handler
			// can rebuild the ListView directly.
			watcher.EnableRaisingEvents = true;
		}


		//ファイルの変更受信イベントハンドラ.
		private void watcher_Changed(object source, FileSystemEventArgs e)
		{
			//イベントの種類: ファイルが作成、削除、または名前変更
			WatcherChangeTypes type = e.ChangeType;
			// Plain content changes (Changed) are ignored; only a change to the set of names
			// causes a full reload.
			if (type == WatcherChangeTypes.Created ||
				 type == WatcherChangeTypes.Deleted || type == WatcherChangeTypes.Renamed)
			{
				FileLoad();
			}
		}
		/// <summary>
		/// Arguments are swapped in the comparison, so later write times sort first and the newest
		/// file heads the list.
		/// </summary>
		private static int CompareLastWriteTime(string fileX, string fileY)
		{
			// Reads both timestamps from disk on every comparison, so sorting costs file-system
			// calls.
			return DateTime.Compare(File.GetLastWriteTime(fileY), File.GetLastWriteTime(fileX));
		}


		//画像・動画の取得リスト.
		public void FileLoad()
		{
			// Both lists are emptied together so item image indices, taken from the image count,
			// restart at zero and stay aligned.
			ThumbnailList.Images.Clear();
			ThumbnailListPanel.Clear();
			// Only the top level of the save folder is listed; subfolders are not searched.
			string[] files = System.IO.Directory.GetFiles(VM.save_path, "*.*");
			System.Array.Sort(files, CompareLastWriteTime);
			//サムネイル画像の大きさ
			int col_width = 60;
			int col_height = 60;
			ThumbnailList.ImageSize = new System.Drawing.Size(col_width, col_height);
			ThumbnailListPanel.LargeImageList = ThumbnailList;

			// Files with other extensions, or videos whose frame can't be read, get no item at
			// all.
			for (int i = 0; i < files.Length; i++)
			{
				string extension = System.IO.Path.GetExtension(files[i]);
				System.Drawing.Image frame = null;
				if (extension == ".jpg" || extension == ".jpeg" || extension == ".png")
				{
					//画像ファイルの場合はFromFileメソッド
					frame = System.Drawing.Image.FromFile(files[i]);
				}
				else if (extension == ".mp4" || extension == ".avi")
				{
					//動画ファイルの場合は先頭フレームを画像にする
					frame = createImageFromMovie(files[i]);
				}
				//サムネイル画像を作成する際に「大きい方」に合わせて「小さい方」の空いている所を
				//余った色で塗りつぶす。
				//縦と横の倍率を計算して、小さい方の倍率を見て空いたスペースを作る。          
				if (frame != null)
				{
					// The source frame is disposed after being redrawn into a new bitmap; the
					// ImageList keeps that new bitmap.
					System.Drawing.Image resizedBmp = createThumbnail(frame, col_width, col_height);
					ThumbnailList.Images.Add(resizedBmp);
					//ファイル名のみを追加
					ThumbnailListPanel.Items.Add(System.IO.Path.GetFileName(files[i]), ThumbnailList.Images.Count - 1);
					frame.Dispose();
				}
			}
		}

		//動画ファイルの先頭フレームを画像として取得する
		private System.Drawing.Image createImageFromMovie(string filename)
		{
			// Any failure in opening, reading or converting is swallowed, and null tells FileLoad
			// to skip the file.
			try
			{
				using (Mat mat = new Mat())
				using (VideoCapture videoCapture = new VideoCapture(filename))
				{
					// Reads only one frame, the first, so the thumbnail is the opening picture of
					// the video.
					videoCapture.Read(mat);
					return OpenCvSharp.Extensions.BitmapConverter.ToBitmap(mat);
				}
			}
			catch (Exception)
			{
			}
			return null;
		}


		/// <summary>
		/// Scales the image to fit inside w by h without distortion and centres it on black; e.g.
		/// 120x60 into 60x60 gives scale min(0.5, 1) = 0.5, drawn 60x30 at (0, 15).
		/// </summary>
		private System.Drawing.Image createThumbnail(System.Drawing.Image image, int w, int h)
		{
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(w, h);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)))
			{
				// The black fill shows as bars in the space the scaled image leaves empty.
				g.FillRectangle(brush, 0, 0, w, h);
				float scaleX, scaleY, scale;
				scaleX = (float)w / (float)image.Width;
				scaleY = (float)h / (float)image.Height;
				//小さい方の倍率を見る
				scale = System.Math.Min(scaleX, scaleY);
				//作成する画像の大きさを元画像と小さい方の倍率で補正する
				scaleX = ((float)image.Width) * scale;
				scaleY = ((float)image.Height) * scale;
				g.DrawImage(image, (w - scaleX) / 2, (h - scaleY) / 2, scaleX, scaleY);
			}
			// The caller owns the returned bitmap.
			return bmp;
		}

		//ダブルクリックで表示
		private void ThumbnailListPanel_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListView lstview = (ListView)sender;
			string filename = Path.Combine(VM.save_path, lstview.FocusedItem.Text);
			if (System.IO.File.Exists(filename))
			{
				// Display mode 0 sends the file to screen 1; any other value sends it to screen 2.
				if (VM.display_mode == 0)
					//表示画面が１面だけ
					VM.frmImage.SetMovieToScreen1(filename);
				else
					VM.frmImage.SetMovieToScreen2(filename);
			}
		}


		//削除を行う
		private void menuItemThumbDelete_Click(object sender, EventArgs e)
		{
			// Nothing is deleted or asked when no item is selected.
			if (ThumbnailListPanel.SelectedItems.Count == 0)
			{
				MessageBox.Show("アイテムが選択されていません", "削除", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			DialogResult ret = MessageBox.Show("削除しますか？", "削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (ret == DialogResult.Yes)
			{
				// With the watcher gone, the deletions below raise no reload while this loop walks
				// SelectedItems; SetWatchFolder attaches a new watcher afterwards.
				ReleaseWatchFolder();
				foreach (ListViewItem item in ThumbnailListPanel.SelectedItems)
				{
					string filename = Path.Combine(VM.save_path, item.Text);
					if (System.IO.File.Exists(filename))
					{
						try
						{
							//ここでゴミ箱へ移動する
							Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(filename,
							Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
							Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
							// The item is removed only after the file is actually sent to the
							// recycle bin, so a failed file stays listed.
							item.Remove();
						}
						catch (Exception ex)
						{
							MessageBox.Show("エラー：" + ex.Message, "エラー", MessageBoxButtons.OK);
						}
					}
				}
				// The watcher is reattached whether or not every deletion succeeded.
				SetWatchFolder();
			}
		}

		private void menuItemThumbSave_Click(object sender, EventArgs e)
		{
			if (ThumbnailListPanel.SelectedItems.Count == 0)
			{
				MessageBox.Show("アイテムが選択されていません", "保存", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			//フォルダを選択するダイアログを表示
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			//上部に表示する説明テキストを指定する
			fbd.SelectedPath = VM.move_path;
			fbd.Description = "選択したファイルを保存するフォルダを指定して下さい";
			//OKボタンがクリックされたとき
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				if (!System.IO.Directory.Exists(fbd.SelectedPath))
				{
					MessageBox.Show("エラー：フォルダが存在しません。", "エラー", MessageBoxButtons.OK);
					return;
				}

				// The chosen folder is saved before any move, so the next dialog opens there even
				// if moves fail.
				VM.move_path = fbd.SelectedPath;
				VM.Save();
				foreach (ListViewItem item in ThumbnailListPanel.SelectedItems)
				{
					string filename = Path.Combine(VM.save_path, item.Text);
					string filename2 = Path.Combine(VM.move_path, item.Text);
					if (System.IO.File.Exists(filename))
					{
						try
						{
							// Moves rather than copies, so the file leaves the save folder;
							// File.Move throws if the target name already exists there.
							System.IO.File.Move(filename, filename2);
							// Only successfully moved items leave the list; the error box is shown
							// per failed file.
							item.Remove();
						}
						catch (Exception ex)
						{
							MessageBox.Show("エラー：" + ex.Message, "エラー", MessageBoxButtons.OK);
						}
					}
				}
				ThumbnailListPanel.Refresh();
				MessageBox.Show("保存しました。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void menuItemThumbUpdate_Click(object sender, EventArgs e)
		{
			FileLoad();
		}

		private void menuItemThumbPlay1_Click(object sender, EventArgs e)
		{
			if (ThumbnailListPanel.FocusedItem == null)
				return;
			string filename = Path.Combine(VM.save_path, ThumbnailListPanel.FocusedItem.Text);
			if (System.IO.File.Exists(filename))
			{
				VM.frmImage.SetMovieToScreen1(filename);
			}
		}

		private void menuItemThumbPlay2_Click(object sender, EventArgs e)
		{
			if (ThumbnailListPanel.FocusedItem == null)
				return;
			string filename = Path.Combine(VM.save_path, ThumbnailListPanel.FocusedItem.Text);
			if (System.IO.File.Exists(filename))
			{
				VM.frmImage.SetMovieToScreen2(filename);
			}
		}

		private void ThumbnailListPanel_ItemDrag(object sender, ItemDragEventArgs e)
		{
			//ドラッグ＆ドロップの設定(DragDrop)
			string[] dragFiles = new string[0];
			//対象アイテム分ループ＆配列のリサイズ
			foreach (ListViewItem item in ThumbnailListPanel.SelectedItems)
			{
				// The array grows by one per selected item, giving full paths in selection order.
				Array.Resize<string>(ref dragFiles, dragFiles.Length + 1);
				dragFiles[dragFiles.Length - 1] = Path.Combine(VM.save_path, item.Text);
			}
			//文字列データをDataObjectに格納する
			DataObject dataObj = new DataObject(DataFormats.FileDrop, dragFiles);
			//DoDragDropメソッド実行
			ThumbnailListPanel.DoDragDrop(dataObj, DragDropEffects.Copy | DragDropEffects.Move);
		}

		private void FormThumbnail_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the watcher so no reload runs against a closing form.
			ReleaseWatchFolder();
		}

		private void ThumbnailListPanel_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			//ファイル名の編集
			if (e.Label != null)
			{
				ListView lv = (ListView)sender;
				// Mono's label editor keeps the Enter that ends the edit as a line break.
				string label = e.Label.Replace("\r", "").Replace("\n", "");
				//拡張子を取る
				string extension = System.IO.Path.GetExtension(label_old);
				bool b_extension_change = false;
				// Example: renaming "clip.mp4" to "clip2" gives extensions ".mp4" and "", so the
				// file becomes "clip2.mp4".
				if (System.IO.Path.GetExtension(label_old) != System.IO.Path.GetExtension(label))
				{
					//拡張子が異なっている
					b_extension_change = true;
				}
				try
				{
					//拡張子が異なっていた場合は変更をキャンセルして正しい拡張子を付ける
					System.IO.File.Move(Path.Combine(VM.save_path, label_old), Path.Combine(VM.save_path, label + (b_extension_change ? extension : "")));
					if (b_extension_change)
					{
						// The edit is cancelled so the ListView does not apply the typed label,
						// and the item text is set to the name used on disk.
						e.CancelEdit = true;
						lv.Items[e.Item].Text = label + extension;

					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// On a failed rename the edit is cancelled, so the item keeps its old name.
					e.CancelEdit = true;
					return;
				}
				lv.Refresh();
			}
		}
		/// <summary>
		/// カレントのラベル情報
		/// </summary>
		private string label_old = "";

		private void ThumbnailListPanel_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			//現在のファイル名を退避しておく          
			ListView lv = (ListView)sender;
			// Mono can begin an edit on a dragged item that a reload has since removed.
			if (e.Item < 0 || e.Item >= lv.Items.Count)
			{
				e.CancelEdit = true;
				return;
			}
			ListViewItem lvi = lv.Items[e.Item];
			// Saved so AfterLabelEdit knows the current file name and extension to move from.
			label_old = lvi.Text;
		}

		private void menuItemThumbMove_Click(object sender, EventArgs e)
		{
			//選択されたアイテム名を変更
			ListView listvw = ThumbnailListPanel;
			if (listvw.FocusedItem != null)
			{
				// Starting the edit raises BeforeLabelEdit and later AfterLabelEdit, which perform
				// the rename.
				if (listvw.LabelEdit)
				{
					//ファイル名の編集
					listvw.FocusedItem.BeginEdit();
				}
			}
		}

		private void menuItemThumbSaveAsName_Click(object sender, EventArgs e)
		{
			if (ThumbnailListPanel.FocusedItem == null)
				return;
			string filename = Path.Combine(VM.save_path, ThumbnailListPanel.FocusedItem.Text);
			if (System.IO.File.Exists(filename))
			{
				//拡張子を取る
				string extension = System.IO.Path.GetExtension(filename);
				string work_path = System.IO.Path.GetDirectoryName(filename);
				//拡張子を付ける
				DlgSaveFile.AddExtension = true;
				// With extension ".mp4", for example, the dialog offers a filter "|*.mp4" and adds
				// ".mp4" to names typed without one.
				DlgSaveFile.DefaultExt = extension;
				DlgSaveFile.Filter = "|*" + extension;
				DlgSaveFile.FileName = "";
				if (DlgSaveFile.ShowDialog() == DialogResult.OK)
				{
					string save_file = DlgSaveFile.FileName;
					string savefile_extension = System.IO.Path.GetExtension(save_file);
					string savefile_foloder = System.IO.Path.GetDirectoryName(save_file);
					// Saving into the save folder is refused; the target must be another folder.
					if (work_path == savefile_foloder)
					{
						MessageBox.Show("Pelranex保存フォルダへの保存はできません。他のフォルダを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The chosen name must keep the original extension, compared as exact strings.
					if (extension != savefile_extension)
					{
						MessageBox.Show("異なる拡張子が選択されました。拡張子は" + extension + "を指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					try
					{
						// The file is moved out, not copied, so its item is removed from the list
						// on success.
						System.IO.File.Move(filename, save_file);
						ThumbnailListPanel.FocusedItem.Remove();
						ThumbnailListPanel.Refresh();

					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					MessageBox.Show("保存しました。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
	}
}

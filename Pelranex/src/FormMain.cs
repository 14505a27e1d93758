/*
 * Hosts the main window. On load it reads saved settings from the shared VariableManager and docks
 * an image pane as the document, plus a thumbnail pane at the bottom and a settings pane at the
 * right when the stored flags ask for them. Menu items and function keys reach these panes through
 * the references held in the manager, to switch between one and two screens, show or cycle panes,
 * record, capture, or toggle reversal and zoom. A closed pane is disposed, so any handler that
 * shows one first replaces a disposed instance with a new one. On closing, window size and pane
 * dock states are written back and saved for the next start.
 */
using DSLab.Core;
using System;
using System.Windows.Forms;

namespace Pelranex
{
    #region メインフォームクラス
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared state for the whole program: the settings read from and saved to file, and the
        /// references to this form and the three pane forms, which every handler here reads and
        /// replaces.
        /// </summary>
        VariableManager VM = VariableManager.getInstance();

        #region コンストラクタ
        public FormMain()
        {
            this.InitializeComponent();
        }
        #endregion

        #region FormMain_Load
        private void FormMain_Load(object sender, EventArgs e)
        {
            // ｉni読込み
            VM.ReadFile();
            //メニューを表示しない
            this.MenuBar.Visible = false;

            //Mainフォームを代入
            VM.frmMain = this;
            //ImageFormは必ず表示、DockStateはDocument
            VM.frmImage = new FormImage();
            // Both side panes are created even when hidden, so later handlers can test Visible or
            // IsDisposed on them without a null check.
            VM.frmSettings = new FormSettings();
            VM.frmThumbnail = new FormThumbnail();
            VM.frmImage.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            // Stored show flags map as 1 to docked, 2 to auto-hide, and any other value to not
            // shown. FormMain_FormClosing writes them back in the same form.
            if (VM.frmthumbnail_show == 1)
                VM.frmThumbnail.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
            if (VM.frmthumbnail_show == 2)
                VM.frmThumbnail.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
            if (VM.frmsettings_show == 1)
                VM.frmSettings.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
            if (VM.frmsettings_show == 2)
                VM.frmSettings.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);

            //MainFormサイズ指定
            if (VM.frmmain_maximize == 1)
                this.WindowState = FormWindowState.Maximized;

            // Applied after a possible maximize, so these values are the ones saved from the last
            // normal-sized session.
            this.Width = VM.frmmain_width;
            this.Height = VM.frmmain_height;

            //フォームのタイトルを変更
            this.SetWindowTitle();
            //カーソルを変更
            this.Cursor = VM.cursor;
            // Gives the strips that hold these items the same cursor as the form, so the menus
            // match it.
            this.FileOpenScreen1MenuItem.GetCurrentParent().Cursor = VM.cursor;
            this.ViewChangeScreen1MenuItem.GetCurrentParent().Cursor = VM.cursor;
        }
        #endregion

        /// <summary>
        /// The menu is hidden at load, and this is the only way shown here to bring it back. The
        /// Settings menu stays hidden even then, because the designer sets it invisible.
        /// </summary>
        public void SetMenuVisible(bool value)
        {
            this.MenuBar.Visible = value;
        }

        //<MenuBar Event>
        #region ChangeScreen1MenuItem
        private void ViewChangeScreen1MenuItem_Click(object sender, EventArgs e)
        {
            // true selects one-screen display and false two-screen, the same choice that F1 and F2
            // make.
            VM.frmSettings.ChangeDisplay(true);
        }
        #endregion

        #region ChangeScreen2MenuItem
        private void ViewChangeScreen2MenuItem_Click(object sender, EventArgs e)
        {
            VM.frmSettings.ChangeDisplay(false);
        }
        #endregion

        #region ViewShowThumbnailMenuItemClick
        private void ViewShowThumbnailMenuItem_Click(object sender, EventArgs e)
        {
            // A pane the user has closed is disposed and cannot be shown again, so a new instance
            // takes its place before Show.
            if (VM.frmThumbnail.IsDisposed)
            {
                VM.frmThumbnail = null;
                VM.frmThumbnail = new FormThumbnail();
            }
            VM.frmThumbnail.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
        }
        #endregion

        #region ViewShowSettingMenuItemClick
        private void ViewShowSettingsMenuItem_Click(object sender, EventArgs e)
        {
            if (VM.frmSettings.IsDisposed)
            {
                VM.frmSettings = null;
                VM.frmSettings = new FormSettings();
            }
            VM.frmSettings.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
        }
        #endregion

        #region FileOpenScreen1MenuItemClick
        private void FileOpenScreen1MenuItem_Click(object sender, EventArgs e)
        {
            // OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();
            //Filterプロパティを設定
            ofd.Filter =
                "動画/静止画ファイル(*.avi,*.mp4,*.jpg,*.jpeg,*png)|*.avi;*.mp4;*.jpg;*.jpeg;*png|全てのファイル(**)|*.*";

            ofd.Title = "ファイルを開く（画面１）";
            ofd.RestoreDirectory = true;

            // Cancelling the dialog leaves the screen unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //Open
                string path = ofd.FileName;

                this.VM.frmImage.SetMovieToScreen1(path);

            }
        }
        #endregion

        #region FileOpenScreen2MenuItemClick
        private void FileOpenScreen2MenuItem_Click(object sender, EventArgs e)
        {
            // OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();
            //Filterプロパティを設定
            ofd.Filter =
                "動画/静止画ファイル(*.avi,*.mp4,*.jpg,*.jpeg,*png)|*.avi;*.mp4;*.jpg;*.jpeg;*png|全てのファイル(**)|*.*";

            ofd.Title = "ファイルを開く（画面２）";
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //Open
                string path = ofd.FileName;

                //カーソル
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.VM.frmImage.SetMovieToScreen2(path);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        //</MenuBar Event>

        //<MainForm Event>
        #region FormMain_FormClosing
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Size is stored only for a normal window, so a session that ends maximised or minimised
            // keeps the last normal width and height for the next start.
            if (this.WindowState == FormWindowState.Maximized)
            {
                VM.frmmain_maximize = 1;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                VM.frmmain_maximize = 0;
                VM.frmmain_width = this.Width;
                VM.frmmain_height = this.Height;
            }

            //残っているフォームのみ、フォームの表示状態を保存
            VM.frmsettings_show = (VM.frmSettings.DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide) ? 2 :
                VM.frmSettings.Visible && VM.frmSettings.DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockRight ? 1 : 0;
            VM.frmthumbnail_show = (VM.frmThumbnail.DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide) ? 2 :
                VM.frmThumbnail.Visible && VM.frmThumbnail.DockState == WeifenLuo.WinFormsUI.Docking.DockState.DockBottom ? 1 : 0;

            // Saves the size and pane state gathered above, so they are read back by VM.ReadFile
            // on the next load.
            VM.Save();
        }
        #endregion

        #region FormMain_Resize
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Any exception thrown while changing the dock state is discarded, so a resize never
            // fails.
            try
            {
                if (VM.frmImage != null)
                {
                    // When the image pane is 256 pixels wide or less, the settings pane is folded
                    // to auto-hide to give width back to the image. A minimized window is skipped,
                    // since its panes report tiny sizes.
                    if (VM.frmImage.ClientSize.Width <= 256 && VM.frmSettings != null && this.WindowState != FormWindowState.Minimized)
                    {
                        if (VM.frmSettings != null)
                        {
                            VM.frmSettings.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }
        #endregion

        #region FormMain KeyDown
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                #region F1
                case Keys.F1:
                    VM.frmSettings.ChangeDisplay(true);
                    break;

                #endregion

                #region F2
                case Keys.F2:
                    VM.frmSettings.ChangeDisplay(false);
                    break;
                #endregion

                #region F3
                case Keys.F3:
                    // Toggles maximize. Going to maximized disposes both side panes and leaves
                    // fresh, unshown instances in their place, so only the image pane remains on
                    // screen.
                    if (VM.frmMain.WindowState == FormWindowState.Maximized)
                    {
                        VM.frmMain.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        VM.frmMain.WindowState = FormWindowState.Maximized;
                        if (!VM.frmThumbnail.IsDisposed)
                        {
                            VM.frmThumbnail.Dispose();
                            VM.frmThumbnail = null;
                            VM.frmThumbnail = new FormThumbnail();
                        }
                        if (!VM.frmSettings.IsDisposed)
                        {
                            VM.frmSettings.Dispose();
                            VM.frmSettings = null;
                            VM.frmSettings = new FormSettings();
                        }
                    }

                    break;

                #endregion

                #region F4
                case Keys.F4:
                    // Cycles the side panes on each press: none, then settings only, then
                    // thumbnail only, then both, then none again. For example, with only settings
                    // showing, the next press shows the thumbnail and drops settings.
                    if (!VM.frmSettings.Visible && !VM.frmThumbnail.Visible)
                    {
                        if (VM.frmSettings.IsDisposed)
                        {
                            VM.frmSettings = null;
                            VM.frmSettings = new FormSettings();
                        }
                        VM.frmSettings.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
                    }
                    else if (VM.frmSettings.Visible && !VM.frmThumbnail.Visible)
                    {
                        if (VM.frmThumbnail.IsDisposed)
                        {
                            VM.frmThumbnail = null;
                            VM.frmThumbnail = new FormThumbnail();
                        }
                        VM.frmThumbnail.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
                        // The closed pane is replaced at once by a new, unshown instance, because
                        // later code such as FormMain_FormClosing reads VM.frmSettings without a
                        // null check.
                        VM.frmSettings.Close();
                        VM.frmSettings.Dispose();
                        VM.frmSettings = new FormSettings();
                    }
                    else if (!VM.frmSettings.Visible && VM.frmThumbnail.Visible)
                    {
                        if (VM.frmSettings.IsDisposed)
                        {
                            VM.frmSettings = null;
                            VM.frmSettings = new FormSettings();
                        }
                        VM.frmSettings.Show(this.DockMain, WeifenLuo.WinFormsUI.Docking.DockState.DockRight);
                    }
                    else
                    {
                        // From the both-shown state, both panes are removed and replaced by
                        // unshown instances, which returns the cycle to its start.
                        VM.frmThumbnail.Close();
                        VM.frmThumbnail.Dispose();
                        VM.frmThumbnail = new FormThumbnail();
                        VM.frmSettings.Close();
                        VM.frmSettings.Dispose();
                        VM.frmSettings = new FormSettings();
                    }
                    break;
                #endregion

                #region F5
                case Keys.F5:
                     VM.frmImage.RecStartEnd();
                    break;
                #endregion

                #region F6
                case Keys.F6:
                    VM.frmImage.ScreenShot();
                    break;
                #endregion

                #region F7
                case Keys.F7:
                    //<反転表示チェック>
                    VM.reverse = (VM.reverse == 0) ? 1 : 0;
                    VM.Save();
                    break;
                #endregion

                #region F8
                case Keys.F8:
                    // Steps the zoom position 0, 1, … 5 and then back to 0. For example, 5 becomes
                    // 0 and 2 becomes 3. Each step is saved immediately.
                    VM.zoom_position = VM.zoom_position == 5 ? 0 : VM.zoom_position + 1;
                    VM.Save();
                    break;
                #endregion

                #region F9 F10 F11 F12
                // These keys are taken with no action.
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                case Keys.F12:
                    break;
                    #endregion
            }
            // Under Mono, disposing the pane that holds the keyboard focus (F3, F4) leaves no
            // control focused, and no later key reaches the form; the form takes the focus back.
            if (this.ActiveControl == null)
            {
                this.Focus();
            }
        }
        #endregion

        #region <<設定ボタン>>
        private void SpSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog, disposed as soon as it closes.
            using (FrmSpSetting frm = new FrmSpSetting())
            {
                frm.ShowDialog();
            }
        }
        #endregion
        //</MainForm Event>

        #region SetWindowTitle
        public void SetWindowTitle()
        {
            // Rebuilds the whole title from the product version and the name looked up in
            // CAMERA_MODE by camera_mode, so calling it again replaces the title rather than
            // appending to it.
            this.Text = "BRAMEMEX Pelranex ver " + Application.ProductVersion + "  ["
                + VM.CAMERA_MODE[VM.camera_mode] + "モード]";
            // The suffix is added only when the default width equals the USB2 width.
            if (VM.DEFAULT_WIDTH == VM.DEFAULT_WIDTH_USB2)
            {
                this.Text = this.Text + " for USB2.0";
            }
        }
        #endregion

        #region <<反転表示>>
        private void menuItemReverse_Click(object sender, EventArgs e)
        {
            //<画像反転
            VM.reverse = (VM.reverse == 0) ? 1 : 0;
            VM.Save();
        }
        #endregion
    }
    #endregion
}

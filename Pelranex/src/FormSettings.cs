/*
 * Shows and edits the settings kept in the shared VariableManager, and writes a chosen camera mode
 * to a device over a serial port. Load copies each stored value into its control. Most control
 * events write the new value straight back and call VM.Save, but the zoom, scale bar, display and
 * measure handlers only update VM. The mode write is a chain: btnMode_Click builds commandList,
 * send opens a port and writes one packet, and each reply to port_DataReceived advances, retries
 * or ends the run, while tmrCmdTimeout_Tick probes the next port or gives up. Serial events arrive
 * off the UI thread, so the Set... and Save helpers marshal through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

using Pelranex.Properties;

namespace Pelranex
{
    public partial class FormSettings : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Singleton shared with the rest of the program; every handler here reads and writes
        /// settings through it.
        /// </summary>
        private VariableManager VM = VariableManager.getInstance();

        /// <summary>
        /// Result codes of OpenPort, matched by the switch in send.
        /// </summary>
        private const int SUCCEED_AUTO = 0;
        private const int ERROR_AUTO = -1;
        private const int ERROR_NO_MORE_PORT = -3;

        /// <summary>
        /// Mode chosen when the write began; it is copied to VM.camera_mode only after every packet
        /// has been acknowledged.
        /// </summary>
        private int camera_mode = 0;

        /// <summary>
        /// Position in SerialPort.GetPortNames() to try next. It is reset to 0 only when the list
        /// runs out, so after a success the next write starts at the port that answered last time.
        /// </summary>
        private int portIndex = 0;
        /// <summary>
        /// Key in commandList of the packet in flight, and retry counts error replies to that one
        /// packet; both are reset by MakeCommandList.
        /// </summary>
        private int commandIndex = 0;
        private int retry = 0;
        /// <summary>
        /// Packets in send order, keyed 0 to Count-1 so commandIndex can index it directly.
        /// </summary>
        private Dictionary<int, byte[]> commandList = new Dictionary<int, byte[]>();

        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Setting Checked and SelectedIndex in initial raises the controls' change events, so
            // those handlers run now and write the same values back to VM, most also saving.
            initial();

            // The form takes the application-wide cursor from VM; SetBtnModeEnabled restores this
            // same cursor after a write.
            Cursor = VM.cursor;
        }

        private void initial()
        {
            #region EFFECT Slider
            tbContrast.Value = VM.effect_contrast;
            tbSaturation.Value = VM.effect_saturation;
            tbBrightness.Value = VM.effect_brightness;
            tbTemperature.Value = VM.effect_temperature;
            #endregion

            #region Display
            // rdoDisplay1 has the only display handler, so checking it here also runs
            // ChangeDisplay and sets the second screen's visibility.
            rdoDisplay1.Checked = VM.display_mode == 0;
            rdoDisplay2.Checked = !(rdoDisplay1.Checked);
            rdoDisplay1.BackColor = rdoDisplay1.Checked ? Color.Cyan : Color.White;
            rdoDisplay2.BackColor = rdoDisplay2.Checked ? Color.Cyan : Color.White;
            #endregion

            #region Scalebar
            // The two scale buttons act as a pair: scale 1 checks the first, scale 0 the second.
            chkScalebar1.Checked = (VM.scale == 1);
            chkScalebar1.BackColor = chkScalebar1.Checked ? Color.Cyan : Color.White;
            chkScalebar2.Checked = (VM.scale == 0);
            chkScalebar2.BackColor = chkScalebar2.Checked ? Color.Cyan : Color.White;
            #endregion

            #region Zoom
            // Relabels the zoom buttons from VM.ZOOM; each key must be 0, 1 or 2, because it is
            // appended to "chkZoom" to look the control up by name.
            foreach (KeyValuePair<int, string> R in VM.ZOOM)
            {
                ((CheckBox)(Controls["grpFunction"].Controls["grpZoom"].Controls["chkZoom" + R.Key.ToString()])).Text = R.Value;
            }
            #endregion

            #region SaveImage Format
            // Image Format
            foreach (KeyValuePair<int, string> R in VM.IMAGE_FORMAT)
            {
                // VM stores the position in this list, not the dictionary key, so the stored index
                // is valid only while the items are added in this order.
                cmbImageFormat.Items.Add(R.Value);
            }
            cmbImageFormat.SelectedIndex = VM.image_format;

            // Image Size
            foreach (KeyValuePair<int, string> R in VM.IMAGE_SIZE)
            {
                cmbImageSize.Items.Add(R.Value);
            }
            cmbImageSize.SelectedIndex = VM.image_size;
            #endregion

            #region SaveMovie Format
            // Movie Format
            foreach (KeyValuePair<int, string> R in VM.MOVIE_FORMAT)
            {
                cmbMovieFormat.Items.Add(R.Value);
            }
            cmbMovieFormat.SelectedIndex = VM.movie_format;

            // Movie Size
            foreach (KeyValuePair<int, string> R in VM.MOVIE_SIZE)
            {
                cmbMovieSize.Items.Add(R.Value);
            }
            cmbMovieSize.SelectedIndex = VM.movie_size;

            // Movie Framerate
            foreach (KeyValuePair<int, string> R in VM.FRAMERATE)
            {
                cmbMovieFramerate.Items.Add(R.Value);
            }
            cmbMovieFramerate.SelectedIndex = VM.framerate;
            #endregion

            #region Others
            txtSavePath.Text = VM.save_path;
            txtSavePath.ReadOnly = true;
            Color R2 = Color.FromArgb(VM.line_color);
            // FromArgb(int) keeps the stored alpha; rebuilding from R, G and B alone makes the
            // swatch fully opaque.
            picSetColor.BackColor = Color.FromArgb(R2.R, R2.G, R2.B);
            #endregion

            #region Camera Mode Command
            foreach (KeyValuePair<int, string> R in VM.CAMERA_MODE_DISP)
            {
                cmbMode.Items.Add(R.Value);
            }
            // cmbMode has no change handler; the selection is only read when btnMode is clicked.
            cmbMode.SelectedIndex = VM.camera_mode;
            #endregion

            #region Measure Mode
            if (VM.measure_mode == 0)
            {
                rdoMeasure1.Checked = true;
            }
            else
            {
                rdoMeasure2.Checked = true;
            }
            #endregion
        }

        private void cmbImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM.image_format = cmbImageFormat.SelectedIndex;
            VM.Save();
        }

        private void cmbImageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM.image_size = cmbImageSize.SelectedIndex;
            VM.Save();
        }

        private void cmbMovieFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM.movie_format = cmbMovieFormat.SelectedIndex;
            VM.Save();
        }

        private void cmbMovieSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM.movie_size = cmbMovieSize.SelectedIndex;
            // Size index 3 cannot pair with frame-rate index 2. Example: with framerate 2,
            // choosing size 3 sets the frame-rate box to 1, whose handler stores framerate 1 and
            // saves before this method saves again.
            if (VM.movie_size == 3 && VM.framerate == 2)
            {
                cmbMovieFramerate.SelectedIndex = 1;
            }
            VM.Save();
        }

        private void cmbMovieFramerate_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM.framerate = cmbMovieFramerate.SelectedIndex;
            // The mirror rule of cmbMovieSize_SelectedIndexChanged: picking frame-rate 2 while
            // size is 3 drops the size to 2, and the size handler then stores and saves that.
            if (VM.movie_size == 3 && VM.framerate == 2)
            {
                cmbMovieSize.SelectedIndex = 2;
            }
            VM.Save();
        }

        delegate void delegateSetFrameRateTo15fps();
        /// <summary>
        /// Callable from any thread; selecting the first frame-rate entry on the UI thread raises
        /// SelectedIndexChanged, which stores and saves it.
        /// </summary>
        public void SetFrameRateTo15fps()
        {
            if (InvokeRequired)
            {
                Invoke(new delegateSetFrameRateTo15fps(SetFrameRateTo15fps));
            }
            else
            {
                cmbMovieFramerate.SelectedIndex = 0;
            }
        }

        private void btnSetSavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = VM.save_path;
            folderBrowserDialog1.Description = "動画を保存するフォルダを指定して下さい";
            // On cancel nothing changes. On OK the new folder is saved before the thumbnail view
            // reloads its files and the shortcut is rebuilt.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                VM.save_path = folderBrowserDialog1.SelectedPath;
                txtSavePath.Text = VM.save_path;
                txtSavePath.ReadOnly = true;
                VM.Save();
                VM.frmThumbnail.FileLoad();

                VM.CreateShortCut();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = Color.FromArgb(VM.line_color);
            dlg.AllowFullOpen = true;
            dlg.SolidColorOnly = false;
            // Fills the dialog's sixteen custom colour slots with fixed presets.
            dlg.CustomColors = new int[]
            {
                0x000033, 0x000066, 0x000099, 0x0000CC, 0x003300, 0x003333, 0x003366, 0x003399,
                0x0033CC, 0x006600, 0x006633, 0x006666, 0x006699, 0x0066CC, 0x009900, 0x009933
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Stored with alpha; the swatch drops it below, as in initial.
                VM.line_color = dlg.Color.ToArgb();

                Color R = Color.FromArgb(VM.line_color);
                picSetColor.BackColor = Color.FromArgb(R.R, R.G, R.B);
                VM.Save();
            }
        }

        /// <summary>
        /// Track bars run from -10 to the default maximum of 10; contrast is the only effect whose
        /// change also rebuilds a lookup table in VM.
        /// </summary>
        private void tbContrast_Scroll(object sender, EventArgs e)
        {
            VM.effect_contrast = tbContrast.Value;
            VM.CreateContrastLUT();
            VM.Save();
        }

        private void tbSaturation_Scroll(object sender, EventArgs e)
        {
            VM.effect_saturation = tbSaturation.Value;
            VM.Save();
        }

        private void tbBrightness_Scroll(object sender, EventArgs e)
        {
            VM.effect_brightness = tbBrightness.Value;
            VM.Save();
        }

        private void tbTemperature_Scroll(object sender, EventArgs e)
        {
            VM.effect_temperature = tbTemperature.Value;
            VM.Save();
        }

        private void btnResetEffect_Click(object sender, EventArgs e)
        {
            // Setting Value from code does not raise Scroll, so the scroll handlers do not run
            // here and VM is saved once at the end.
            tbContrast.Value = VM.effect_contrast = 0;
            tbSaturation.Value = VM.effect_saturation = 0;
            tbBrightness.Value = VM.effect_brightness = 0;
            tbTemperature.Value = VM.effect_temperature = 0;
            VM.Save();
        }

        /// <summary>
        /// true means one screen: display_mode becomes 0 and the second screen is hidden; false
        /// gives mode 1 and shows it.
        /// </summary>
        public void ChangeDisplay(bool value)
        {
            rdoDisplay1.Checked = value;
            VM.frmImage.setScreen2Visible(!value);
            VM.display_mode = value ? 0 : 1;
            rdoDisplay1.BackColor = value ? Color.Cyan : Color.White;
            rdoDisplay2.BackColor = !value ? Color.Cyan : Color.White;
        }

        /// <summary>
        /// Checking rdoDisplay2 unchecks rdoDisplay1 in the same group, so this one handler serves
        /// both buttons.
        /// </summary>
        private void rdoDisplay1_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDisplay(rdoDisplay1.Checked);
        }


        private void chkZoom0_CheckedChanged(object sender, EventArgs e)
        {
            // The three zoom buttons are exclusive. Setting the others false re-enters their
            // handlers. Example: checking x200 while x100 is on unchecks x100, whose handler keeps
            // zoom as is because x200 is checked, and then zoom becomes 1. Unchecking the only
            // checked button sets zoom to -1.
            if (chkZoom0.Checked)
            {
                chkZoom1.Checked = !chkZoom0.Checked;
                chkZoom2.Checked = !chkZoom0.Checked;
                VM.zoom = 0;
            }
            else if (!chkZoom1.Checked && !chkZoom2.Checked)
            {
                VM.zoom = -1;
            }

            chkZoom0.BackColor = chkZoom0.Checked ? Color.Cyan : Color.White;
        }

        private void chkZoom1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkZoom1.Checked)
            {
                chkZoom0.Checked = !chkZoom1.Checked;
                chkZoom2.Checked = !chkZoom1.Checked;
                VM.zoom = 1;
            }
            else if (!chkZoom0.Checked && !chkZoom2.Checked)
            {
                VM.zoom = -1;
            }
            chkZoom1.BackColor = chkZoom1.Checked ? Color.Cyan : Color.White;
        }

        private void chkZoom2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkZoom2.Checked)
            {
                chkZoom0.Checked = !chkZoom2.Checked;
                chkZoom1.Checked = !chkZoom2.Checked;
                VM.zoom = 2;
            }
            else if (!chkZoom0.Checked && !chkZoom1.Checked)
            {
                VM.zoom = -1;
            }

            chkZoom2.BackColor = chkZoom2.Checked ? Color.Cyan : Color.White;
        }

        private void chkScalebar1_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking one scale button checks the other, so one always stays on. The other's
            // handler sets this box to the value it already has, which raises no further event.
            chkScalebar2.Checked = !chkScalebar1.Checked;
            VM.scale = chkScalebar1.Checked ? 1 : 0;
            chkScalebar1.BackColor = chkScalebar1.Checked ? Color.Cyan : Color.White;
        }

        private void chkScalebar2_CheckedChanged(object sender, EventArgs e)
        {
            chkScalebar1.Checked = !chkScalebar2.Checked;
            VM.scale = chkScalebar1.Checked ? 1 : 0;
            chkScalebar2.BackColor = chkScalebar2.Checked ? Color.Cyan : Color.White;
        }

        private void btnMode_Click(object sender, EventArgs e)
        {
            // Disabled until the run ends in success, an error reply limit, a port error, a
            // timeout or no port found; each path re-enables it.
            SetBtnModeEnabled(false);

            camera_mode = cmbMode.SelectedIndex;
            MakeCommandList(camera_mode);

            send();
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, which is why timer, button and save changes
        /// go through the Invoke helpers.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            WriteLog("コマンド受信");
            // An event can come after an earlier one has read every byte: it carries no reply.
            if (port.BytesToRead == 0)
            {
                return;
            }
            SetTimerEnabled(false);

            #region
            // Reads every byte waiting, but only the first byte decides the outcome.
            byte[] buffer = new byte[port.BytesToRead];
            port.Read(buffer, 0, buffer.Length);
            WriteLog("コマンドチェック");

            // A first byte above 0xF0 is an error reply. Below three errors, the code falls
            // through to send() with commandIndex unchanged, so one packet is sent at most three
            // times.
            if (buffer[0] > 0xF0)
            {
                WriteLog("エラーコード受信[" + buffer[0].ToString("x2") + "]");
                retry += 1;
                if (retry >= 3)
                {
                    WriteLog("リトライオーバーで終了");
                    if (port.IsOpen)
                    {
                        port.Close();
                    }

                    MessageBox.Show("Pelranexからエラー応答がありました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetBtnModeEnabled(true);
                    return;
                }
            }
            else
            {
                WriteLog("チェック正常");
                commandIndex++;
                retry = 0;
                // Example: with 5 packets, the acknowledgement of index 4 makes commandIndex 5,
                // which ends the run.
                if (commandIndex >= commandList.Count)
                {
                    // Save marshals to the UI thread, saves VM and refreshes the main window
                    // title.
                    VM.camera_mode = camera_mode;
                    Save();
                    WriteLog("書き込み完了");
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                    SetBtnModeEnabled(true);
                    return;
                }
            }

            // Sends the next packet after an acknowledgement, or repeats the current one after an
            // error reply.
            send();
            #endregion
        }

        private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // The write ends here: no reply is awaited and the port is closed.
            SetTimerEnabled(false);
            if (port.IsOpen)
            {
                port.Close();
            }
            MessageBox.Show("書き込みに失敗しました。再度設定を行ってください。", "終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
            SetBtnModeEnabled(true);
        }

        private void tmrCmdTimeout_Tick(object sender, EventArgs e)
        {
            SetTimerEnabled(false);

            WriteLog("受信タイムアウト");
            // A timeout on the first packet means no device answered on this port, so the port is
            // closed and send() probes the next one. After the first acknowledgement, a timeout
            // closes the port and ends the sequence.
            if (commandIndex == 0)
            {
                // portIndex advances only on this first-packet path; send then reopens on the next
                // name in the list.
                port.Close();
                portIndex++;
                send();
            }
            else
            {
                port.Close();
                MessageBox.Show(this, "Pelranexからの応答がありませんでした。Pelranexを接続しなおし、再度設定を行ってください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBtnModeEnabled(true);
            }

        }

        #region Method

        /// <summary>
        /// Returns a new array one byte longer than the input, with the checksum appended.
        /// </summary>
        private static Byte[] GetCommandPacket(Byte[] buffer)
        {
            Byte[] tmp = new Byte[buffer.Length + 1];
            buffer.CopyTo(tmp, 0);
            tmp[tmp.Length - 1] = GetCheckSum(buffer);
            return tmp;
        }

        private static Byte GetCheckSum(Byte[] buffer)
        {
            // Sum of all bytes, keeping the low 8 bits. Example: 0xFF plus 0x02 is 0x101, giving
            // 0x01.
            Int32 sm = 0;
            for (Int32 i = 0; i < buffer.Length; i++)
            {
                sm += buffer[i];
            }
            return (Byte)(0xFF & sm);
        }

        private Int32 OpenPort()
        {
            // The list is read again on every call, so ports that appear or vanish between
            // attempts change which name portIndex selects.
            string[] portArray = SerialPort.GetPortNames();
            // Returns ERROR_NO_MORE_PORT when portIndex has passed the last port name.
            if (portArray.Length <= portIndex)
            {
                return ERROR_NO_MORE_PORT;
            }

            port.PortName = portArray[portIndex];
            // A port that is busy or can't be opened is skipped like one that did not open.
            try
            {
                port.Open();
            }
            catch (UnauthorizedAccessException)
            {
                return ERROR_AUTO;
            }
            catch (System.IO.IOException)
            {
                return ERROR_AUTO;
            }

            return port.IsOpen ? SUCCEED_AUTO : ERROR_AUTO;
        }

        private void MakeCommandList(Int32 no)
        {
            WriteLog("コマンドリスト生成中・・・");
            // Resets the progress counters so the new run starts at the first packet with no
            // retries counted.
            commandList.Clear();
            commandIndex = 0;
            retry = 0;
            int lIndex = 0;

            #region measure mode command

            #region Command List
            // Fixed first packet; every packet added here gets its checksum from GetCommandPacket.
            commandList.Add(lIndex++, GetCommandPacket(new Byte[] { 0x09, 0x01, 0x06, 0x01, 0x01, 0x00, 0x00, 0x01 }));
            #endregion

            #endregion

            #region camera mode command

            #region command File
            string commandString = "";
            // Mode indexes 0 to 4 select a command text; any other index falls back to the same
            // text as 0.
            switch (no)
            {
                case 0:
                    commandString = Resources.n1;
                    break;
                case 1:
                    commandString = Resources.n2;
                    break;
                case 2:
                    commandString = Resources.n3;
                    break;
                case 3:
                    commandString = Resources.n4;
                    break;
                case 4:
                    commandString = Resources.n5;
                    break;
                default:
                    commandString = Resources.n1;
                    break;
            }
            // Holding Shift and Ctrl when the button is clicked with mode 0 selected swaps in a
            // different command text.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && (Control.ModifierKeys & Keys.Control) == Keys.Control && no == 0)
            {
                commandString = Resources.n0;
            }
            // Trim on each line also removes a trailing carriage return left by splitting on '\n'.
            string[] commands = commandString.Split('\n');
            byte CAT = 0;
            foreach (string raw in commands)
            {
                string line = raw.Trim();

                #region command parser
                if (line.Contains("CAT"))
                {
                    // A line containing "CAT" starts a category. Brackets and the letters C, A and
                    // T are stripped from both ends and the rest is read as a decimal byte:
                    // "[CAT12]" gives 12.
                    line = line.Trim('[', ']', 'C', 'A', 'T');
                    CAT = byte.Parse(line);
                }
                else if (CAT != 0)
                {
                    string[] values = line.Split('=');
                    // Lines without exactly one '=' are skipped. In the key, two hex bytes come
                    // from its first four characters, and the value is decimal. Example: "01A3=5"
                    // gives COM1 0x01, COM2 0xA3, DATA 5. Both must fit in a byte or Parse throws.
                    if (values.Length == 2)
                    {
                        var tmp = values[0];
                        byte COM1 = byte.Parse(tmp.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        byte COM2 = byte.Parse(tmp.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        byte DATA = byte.Parse(values[1]);
                        // This one entry in category 100 is always sent with DATA 0, whatever the
                        // text says.
                        if (CAT == 100 && COM1 == 0x00 && COM2 == 0xCE)
                        {
                            DATA = 0;
                        }

                        // Categories above 100 are parsed but never sent.
                        if (CAT <= 100)
                        {
                            commandList.Add(lIndex++, GetCommandPacket(new Byte[] { 0x09, 0x01, 0x06, 0x02, CAT, COM1, COM2, DATA }));
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region COMM SW
            // Two fixed packets close the list, so it holds the first packet, one per accepted
            // line, and these two.
            commandList.Add(lIndex++, GetCommandPacket(new byte[] { 0x09, 0x01, 0x06, 0x00, 0x57, 0x52, 0x45, 0x4E }));
            #endregion

            #region COMM END
            commandList.Add(lIndex++, GetCommandPacket(new byte[] { 0x05, 0x01, 0x02, 0x05 }));
            #endregion

            #endregion

            WriteLog("コマンドリスト生成完了");
        }

        private void send()
        {
            WriteLog("ポートチェック");
            // The port stays open between packets; only the first packet of a run, or one after a
            // timeout closed it, goes through port probing.
            if (!port.IsOpen)
            {
                WriteLog("ポートオープン開始");
                bool flg = false;
                // OpenPort either succeeds, advances past a port that would not open, or ends the
                // loop with ERROR_NO_MORE_PORT, so this loop stops once the port list is used up.
                while (!flg)
                {
                    switch (OpenPort())
                    {
                        case SUCCEED_AUTO:
                            flg = true;
                            break;
                        case ERROR_AUTO:
                            portIndex++;
                            break;
                        case ERROR_NO_MORE_PORT:
                            MessageBox.Show("Pelranexを見つけられませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Next run starts probing from the first port again.
                            portIndex = 0;
                            SetBtnModeEnabled(true);
                            return;
                        default:
                            break;
                    }
                }
                WriteLog("ポートオープン完了(" + port.PortName + ")");
            }

            WriteLog("コマンド送信[" + commandIndex + "]");
            port.Write(commandList[commandIndex], 0, commandList[commandIndex].Length);
            WriteLog("コマンド送信完了");

            // Each packet gets 1000 ms for a reply before tmrCmdTimeout_Tick runs; any reply stops
            // the timer first.
            tmrCmdTimeout.Interval = 1000;
            SetTimerEnabled(true);
            WriteLog("受信タイマ起動");
        }

        private void WriteLog(string message)
        {
        }

        delegate void delegateSetTimerEnabled(bool flg);
        /// <summary>
        /// Called from both the UI thread and the serial worker thread; a Windows Forms timer must
        /// be changed on the UI thread.
        /// </summary>
        private void SetTimerEnabled(bool flg)
        {
            if (InvokeRequired)
            {
                Invoke(new delegateSetTimerEnabled(SetTimerEnabled), new object[] { flg });
                return;
            }

            tmrCmdTimeout.Enabled = flg;
        }

        delegate void delegateSetBtnModeEnabled(bool flg);
        /// <summary>
        /// False also shows the wait cursor; true restores VM's cursor.
        /// </summary>
        private void SetBtnModeEnabled(bool flg)
        {
            if (InvokeRequired)
            {
                Invoke(new delegateSetBtnModeEnabled(SetBtnModeEnabled), new object[] { flg });
                return;
            }

            btnMode.Enabled = flg;

            if (flg)
            {
                Cursor = VM.cursor;
            }
            else
            {
                Cursor = Cursors.WaitCursor;
            }
        }
        delegate void delegateSave();
        private void Save()
        {
            if (InvokeRequired)
            {
                Invoke(new delegateSave(Save));
                return;
            }

            VM.Save();

            VM.frmMain.SetWindowTitle();
        }
        #endregion

        /// <summary>
        /// Switching between the two measure buttons raises both handlers; each sets measure_mode
        /// by its own state, so both agree on the result.
        /// </summary>
        private void rdoMeasure1_CheckedChanged(object sender, EventArgs e)
        {
            VM.measure_mode = rdoMeasure1.Checked ? 0 : 1;
            rdoMeasure1.BackColor = rdoMeasure1.Checked ? Color.Cyan : Color.White;
        }

        private void rdoMeasure2_CheckedChanged(object sender, EventArgs e)
        {
            VM.measure_mode = rdoMeasure2.Checked ? 1 : 0;
            rdoMeasure2.BackColor = rdoMeasure2.Checked ? Color.Cyan : Color.White;
        }
    }
}

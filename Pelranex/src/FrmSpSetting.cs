/*
 * Rewrites a set of device settings over a serial port, choosing the set by which of three buttons
 * is clicked. A click builds commandList from three parts, each packet ending in an additive
 * checksum: a fixed start packet, one packet for each entry of the matching n1, n2 or n3 .isx
 * file, and two fixed closing packets. send() opens a port if none is open, writes the packet at
 * commandIndex and arms a 500 ms timer. port_DataReceived runs on a serial-port thread: it
 * advances on an acknowledgement and resends on an error byte, and the timer handler deals with
 * silence. When the last packet is acknowledged, the chosen mode is stored in VariableManager and
 * the settings are saved.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;

namespace Pelranex
{
    public class FrmSpSetting : Form
    {
        /// <summary>
        /// Shared application state; a finished write stores camera_mode here and saves it.
        /// </summary>
        VariableManager VM = VariableManager.getInstance();

        /// <summary>
        /// Packets keyed 0..n-1 in send order; commandIndex selects the one to write next.
        /// </summary>
        Dictionary<int, byte[]> commandList = new Dictionary<int, byte[]>();
        /// <summary>
        /// Return codes of OpenPort, which send() switches on.
        /// </summary>
        private const int SUCCEED_AUTO = 0;
        private const int ERROR_AUTO = -1;
        private const int ERROR_NO_MORE_PORT = -3;
        /// <summary>
        /// Mode chosen by the last button, copied into VM.camera_mode only once every packet has
        /// been acknowledged.
        /// </summary>
        private int camera_mode;
        /// <summary>
        /// Index into SerialPort.GetPortNames of the port to try; kept between writes and reset
        /// only when a scan runs out of ports.
        /// </summary>
        private int portIndex;
        /// <summary>
        /// Position in commandList of the packet awaiting a reply; MakeCommandList resets it to 0.
        /// </summary>
        private int commandIndex;
        /// <summary>
        /// Error replies received for the current packet; each acknowledgement clears it, and so
        /// does MakeCommandList.
        /// </summary>
        private int retry;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrCmdTimeout;
        private SerialPort port;
        private ProgressBar pbProc;
        private TextBox txtInformation;
        private Button btnWrite3;
        private Button btnWrite2;
        private Button btnWrite1;

        public FrmSpSetting()
        {
            InitializeComponent();
        }

        private void btnWrite1_Click(object sender, EventArgs e)
        {
            // The port is open while a write is under way; the list it reads is not rebuilt then.
            if (port.IsOpen) { return; }
            // Builds the list from n1.isx; the other two buttons use n2 and n3 the same way.
            MakeCommandList(1);
            send();
            // send() returns after writing only the first packet, so this value is read later,
            // when port_DataReceived finishes the list.
            camera_mode = 0;
        }

        private void btnWrite2_Click(object sender, EventArgs e)
        {
            if (port.IsOpen) { return; }
            MakeCommandList(2);
            send();
            // The only button that sets mode 1; the other two both set 0.
            camera_mode = 1;
        }

        private void btnWrite3_Click(object sender, EventArgs e)
        {
            if (port.IsOpen) { return; }
            MakeCommandList(3);
            send();
            camera_mode = 0;
        }

        private void FrmSpSetting_Load(object sender, EventArgs e)
        {
            // The sorted names are used here only for the count in the log; OpenPort calls
            // GetPortNames again and indexes that array as returned.
            string[] ports = SerialPort.GetPortNames();
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            Array.Sort(ports, comparer);
            WriteLog("COMポートを" + ports.Length + "個検出しました");
            pbProc.Minimum = 0;
            pbProc.Maximum = 100;
            pbProc.Value = 0;
            pbProc.Step = 1;
        }

        /// <summary>
        /// Appends the checksum of buffer as one extra byte, e.g. {0x05, 0x01, 0x02, 0x05} sums to
        /// 0x0D and becomes {0x05, 0x01, 0x02, 0x05, 0x0D}.
        /// </summary>
        private static byte[] GetCommandPacket(byte[] buffer)
        {
            var data = new byte[buffer.Length + 1];
            buffer.CopyTo(data, 0);
            data[data.Length - 1] = GetCheckSum(buffer);
            return data;
        }

        /// <summary>
        /// Sums every byte and keeps the low 8 bits, so overflow wraps: bytes summing to 0x1F4 give
        /// 0xF4. An empty buffer gives 0.
        /// </summary>
        private static byte GetCheckSum(byte[] buffer)
        {
            var checksum = 0;
            for (var i = 0; i < buffer.Length; i++)
            {
                checksum += buffer[i];
            }
            return (byte)(0xff & checksum);
        }

        /// <summary>
        /// Tries the name at portIndex in the order GetPortNames returns. A port that is busy or
        /// can't be opened gives ERROR_AUTO. Once portIndex passes the last name, it returns
        /// ERROR_NO_MORE_PORT.
        /// </summary>
        private int OpenPort()
        {
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length <= portIndex) { return ERROR_NO_MORE_PORT; }
            port.PortName = ports[portIndex];
            // Only these two exception types become ERROR_AUTO; any other exception from Open
            // propagates to the caller.
            try { port.Open(); }
            catch (UnauthorizedAccessException) { return ERROR_AUTO; }
            catch (IOException) { return ERROR_AUTO; }
            if (port.IsOpen) { return SUCCEED_AUTO; }
            return ERROR_AUTO;
        }

        /// <summary>
        /// Lines containing CAT set the current book, e.g. "[CAT3]" gives 3. Other lines of the
        /// form key=value, e.g. "0A1B=200", give page 0x0A, order 0x1B and decimal value 200 in a
        /// packet for that book. Lines before the first CAT line, or after one giving 0, are
        /// skipped, and lines that don't split into exactly two parts on '=' are ignored. A missing
        /// file, a key shorter than four characters or a number Byte.Parse rejects throws out of
        /// the click handler.
        /// </summary>
        private void MakeCommandList(int no)
        {
            WriteLog("コマンドリスト生成中・・・");
            // Clearing first matters because keys restart at 0, and Dictionary.Add throws on a
            // duplicate key.
            commandList.Clear();
            commandIndex = 0;
            retry = 0;
            int idx = 0;

            // Fixed opening packet, always at index 0; it is also the only packet the timeout
            // handler retries.
            commandList.Add(idx++, GetCommandPacket(new byte[] {0x09, 0x01, 0x06, 0x01, 0x01, 0x00, 0x00, 0x01 }));

            using (StreamReader sr = File.OpenText("n" + no.ToString() + ".isx"))
            {
                byte book = 0;
                while (!sr.EndOfStream)
                {
                    string buffer = sr.ReadLine();
                    if (buffer.Contains("CAT"))
                    {
                        buffer = buffer.Replace("[", "");
                        buffer = buffer.Replace("]", "");
                        buffer = buffer.Replace("CAT", "");
                        book = Byte.Parse(buffer);
                    }
                    else
                    {
                        if (book == 0) { continue; }
                        string[] cmds = buffer.Split('=');
                        if (cmds.Length == 2)
                        {
                            String hex = cmds[0];
                            byte page = Byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
                            byte order = Byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
                            byte value = Byte.Parse(cmds[1]);
                            commandList.Add(idx++, GetCommandPacket(new byte[] { 0x09, 0x01, 0x06, 0x02, book, page, order, value }));
                        }
                    }
                }
            }

            // Two fixed closing packets follow the entries from the file, so a list always holds
            // at least three packets.
            commandList.Add(idx++, GetCommandPacket(new byte[] { 0x09, 0x01, 0x06, 0x00, 0x57, 0x52, 0x45, 0x4E }));
            commandList.Add(idx++, GetCommandPacket(new byte[] { 0x05, 0x01, 0x02, 0x05 }));
            WriteLog("コマンドリスト生成完了");
            // With Maximum equal to the count, the bar is full when the last packet is
            // acknowledged and commandIndex reaches Count.
            pbProc.Maximum = commandList.Count;
        }

        /// <summary>
        /// If the port is closed, this scans for a port starting at portIndex. portIndex keeps its
        /// value afterwards, so a later scan starts from the last port that opened; when no port is
        /// left, it returns to 0 so the next write scans from the first port again.
        /// </summary>
        private void send()
        {
            if (!port.IsOpen)
            {
                WriteLog("ポートオープン開始");
                bool port_open = false;
                // Each ERROR_AUTO moves to the next index, so the loop ends once a port opens or
                // the index passes the end of the list.
                while (!port_open)
                {
                    switch (OpenPort())
                    {
                        case SUCCEED_AUTO:
                            port_open = true;
                            break;
                        case ERROR_AUTO:
                            portIndex++;
                            break;
                        case ERROR_NO_MORE_PORT:
                            MessageBox.Show("Pelranexを見つけられませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            portIndex = 0;
                            return;
                    }
                }
                WriteLog("ポートオープン完了(" + port.PortName + ")");
            }

            WriteLog("コマンド送信");
            // Writes the packet and returns; the reply arrives through port_DataReceived, which
            // calls send() again for the next packet or the same one.
            port.Write(commandList[commandIndex], 0, commandList[commandIndex].Length);
            // Overrides the 1000 ms set in InitializeComponent, so each packet gets 500 ms for a
            // reply before tmrCmdTimeout_Tick runs.
            tmrCmdTimeout.Interval = 500;
            SetTimerEnabled(true);
        }

        private delegate void delegateSetTimerEnabled(bool enabled);
        /// <summary>
        /// send() also runs on the serial-port thread after a reply, so the timer is switched on
        /// the UI thread, whose message loop makes it tick.
        /// </summary>
        private void SetTimerEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetTimerEnabled(this.SetTimerEnabled), new object[] { enabled });
            }
            else
            {
                tmrCmdTimeout.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows how many packets have been acknowledged, e.g. 3 after the third reply; it is
        /// marshalled to the UI thread in the same way as SetTimerEnabled.
        /// </summary>
        private void SetProgressValue()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetProgressValue(this.SetProgressValue));
            }
            else
            {
                pbProc.Value = commandIndex;
            }
        }

        private void tmrCmdTimeout_Tick(object sender, EventArgs e)
        {
            // Switched off first so one silence gives one tick; send() arms the timer again if it
            // writes.
            tmrCmdTimeout.Enabled = false;
            WriteLog("受信タイムアウト");
            // Only the first packet is retried on timeout, and the retry moves on to the next
            // port. A timeout on any later packet logs, closes the port and the sequence stops.
            if (commandIndex == 0)
            {
                //謎のタイムアウト回避のため再試行
                port.Close();
                // The next send() opens the following port; when none is left, it shows the error
                // and resets portIndex to 0.
                portIndex++;
                send();
            }
            else
            {
                port.Close();
            }
        }

        /// <summary>
        /// Runs on a serial-port thread. A first byte above 240 is an error reply, and the same
        /// packet is resent; three error replies for one packet end the write. Any other first
        /// byte acknowledges the packet and advances to the next.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            WriteLog("コマンド受信");
            // An event can come after an earlier one has read every byte: it carries no reply.
            if (port.BytesToRead == 0) { return; }
            SetTimerEnabled(false);
            // Reads everything buffered, but only the first byte decides the outcome.
            byte[] buffer = new byte[port.BytesToRead];
            port.Read(buffer, 0, buffer.Length);
            // Values 241 to 255 count as errors; 240 and below acknowledge.
            if (buffer[0] > 240)
            {
                WriteLog("エラーコード受信[" + buffer[0].ToString("x2") + "]");
                // E.g. three replies such as 0xF5 for the same packet take retry to 1, 2 and then
                // 3, and the third ends the write without resending.
                retry++;
                if (retry >= 3)
                {
                    WriteLog("リトライオーバーで終了");
                    if (port.IsOpen) { port.Close(); }
                    MessageBox.Show("Pelranexからエラー応答がありました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                commandIndex++;
                retry = 0;
                SetProgressValue();
                // Count <= commandIndex means the reply just handled was for the last packet, e.g.
                // index 9 acknowledged in a list of 10.
                if (commandList.Count <= commandIndex)
                {
                    // Stored before Save() so that VariableManager.Save writes the new mode to the
                    // settings.
                    VM.camera_mode = camera_mode;
                    Save();
                    WriteLog("書き込み完了");
                    if (port.IsOpen) { port.Close(); }
                    MessageBox.Show("書き込みが完了しました", "終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Reached after an error reply below the limit, which resends
            // commandList[commandIndex] unchanged, or after an acknowledgement that leaves packets
            // still to send.
            send();
        }

        /// <summary>
        /// Called from the serial-port thread, so the settings save and the window-title update run
        /// on the UI thread through a synchronous Invoke.
        /// </summary>
        private void Save()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSave(this.Save));
            }
            else
            {
                VM.Save();
                VM.frmMain.SetWindowTitle();
            }
        }

        private delegate void delegateSave();
        private delegate void delegateSetProgressValue();
        /// <summary>
        /// Invoke waits until the UI thread has appended the line, so log lines keep their call
        /// order across threads.
        /// </summary>
        private void WriteLog(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateWriteLog(this.WriteLog), new object[] { message });
            }
            else
            {
                txtInformation.AppendText(message + "\r\n");
            }
        }

        private delegate void delegateWriteLog(string message);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets the port to 115200 baud and wires Tick, DataReceived, the
        /// three Click handlers and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrCmdTimeout = new System.Windows.Forms.Timer(this.components);
            this.port = new System.IO.Ports.SerialPort(this.components);
            this.pbProc = new System.Windows.Forms.ProgressBar();
            this.txtInformation = new System.Windows.Forms.TextBox();
            this.btnWrite3 = new System.Windows.Forms.Button();
            this.btnWrite2 = new System.Windows.Forms.Button();
            this.btnWrite1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tmrCmdTimeout
            // 
            this.tmrCmdTimeout.Interval = 1000;
            this.tmrCmdTimeout.Tick += new System.EventHandler(this.tmrCmdTimeout_Tick);
            // 
            // port
            // 
            this.port.BaudRate = 115200;
            this.port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
            // 
            // pbProc
            // 
            this.pbProc.Location = new System.Drawing.Point(12, 99);
            this.pbProc.Name = "pbProc";
            this.pbProc.Size = new System.Drawing.Size(353, 18);
            this.pbProc.TabIndex = 11;
            // 
            // txtInformation
            // 
            this.txtInformation.Location = new System.Drawing.Point(12, 123);
            this.txtInformation.Multiline = true;
            this.txtInformation.Name = "txtInformation";
            this.txtInformation.ReadOnly = true;
            this.txtInformation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInformation.Size = new System.Drawing.Size(353, 187);
            this.txtInformation.TabIndex = 10;
            // 
            // btnWrite3
            // 
            this.btnWrite3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWrite3.Location = new System.Drawing.Point(12, 70);
            this.btnWrite3.Name = "btnWrite3";
            this.btnWrite3.Size = new System.Drawing.Size(353, 23);
            this.btnWrite3.TabIndex = 9;
            this.btnWrite3.Text = "キメ・頭皮自然色モードへ変更";
            this.btnWrite3.UseVisualStyleBackColor = true;
            this.btnWrite3.Click += new System.EventHandler(this.btnWrite3_Click);
            // 
            // btnWrite2
            // 
            this.btnWrite2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWrite2.Location = new System.Drawing.Point(12, 41);
            this.btnWrite2.Name = "btnWrite2";
            this.btnWrite2.Size = new System.Drawing.Size(353, 23);
            this.btnWrite2.TabIndex = 8;
            this.btnWrite2.Text = "肌・頭皮血流モードへ変更";
            this.btnWrite2.UseVisualStyleBackColor = true;
            this.btnWrite2.Click += new System.EventHandler(this.btnWrite2_Click);
            // 
            // btnWrite1
            // 
            this.btnWrite1.BackColor = System.Drawing.Color.White;
            this.btnWrite1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWrite1.Location = new System.Drawing.Point(12, 12);
            this.btnWrite1.Name = "btnWrite1";
            this.btnWrite1.Size = new System.Drawing.Size(353, 23);
            this.btnWrite1.TabIndex = 7;
            this.btnWrite1.Text = "指先血流モードへ変更";
            this.btnWrite1.UseVisualStyleBackColor = false;
            this.btnWrite1.Click += new System.EventHandler(this.btnWrite1_Click);
            // 
            // FrmSpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 122);
            this.Controls.Add(this.pbProc);
            this.Controls.Add(this.txtInformation);
            this.Controls.Add(this.btnWrite3);
            this.Controls.Add(this.btnWrite2);
            this.Controls.Add(this.btnWrite1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSpSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "特殊設定";
            this.Load += new System.EventHandler(this.FrmSpSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

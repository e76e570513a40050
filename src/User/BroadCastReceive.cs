using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClientUI;
using Client;

namespace User
{
    /// <summary>
    /// Popup form whose list rows each carry a room name as Text, the server and class info as Tag,
    /// and the room password as Name; the handlers below read those three back when a row is
    /// chosen.
    /// </summary>
    public class BroadCastReceive : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts with no columns; Load adds the single column and ResizeColumns then stretches it
        /// to the list width.
        /// </summary>
        private System.Windows.Forms.ListView LV_BD;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Owned by components, so Dispose stops it; its interval and start are set only at the end
        /// of Load.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button BTN_CLOSE;

        string MBOXCAPTION = Client.Program.programName;
        /// <summary>
        /// Cached once in Load; the timer and click handlers branch on this cached value, so a
        /// registry change after Load has no effect on an open form.
        /// </summary>
        string clfsType = "";
        public BroadCastReceive()
        {
            InitializeComponent();
            ClientMainForm.SetIconBasedOnOEM(this);
        }
        /// <summary>
        /// Set true when the form closes after a room is applied or the close button is used, and
        /// false when it closes because the list came out empty.
        /// </summary>
        public static bool closeys = false;
        /// <summary>
        /// Overwritten for every parsed message, so after a loop it holds the last message's
        /// password; the double-click handler resets it to the selected row's password.
        /// </summary>
        public static string TXT_PW = "";

        private async void BroadCastReceive_Load(object sender, EventArgs e)
        {
            // CreateSubKey opens the key or creates it; a missing clfsType value gives null, which
            // Convert.ToString turns into an empty string, and that sends Load to its else branch.
            RegistryKey savekey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\clfplatform");
            clfsType = Convert.ToString(savekey.GetValue("clfsType"));
            savekey.Close();
            LV_BD.View = View.Details;
            // The width here is temporary; ResizeColumns at the end of Load sets the real width.
            LV_BD.Columns.Add(new ColumnHeader { Text = "교실 정보", TextAlign = HorizontalAlignment.Center, Width = 130 });
            Text = MBOXCAPTION + " - 관리자 아이피 확인정보";
            LV_BD.Items.Clear();

            try
            {
                // Type "2" lists every room without a '학년' marker and does not hide requests
                // ending in "종료요청", nor close on an empty list.
                if (clfsType == "2")
                {
                    foreach (var message in ClientMainForm.receivedMessages)
                    {

                        string receivedMessage = message.Item1;
                        // Messages are split on '@' as prefix@password@room@info; for
                        // "h@pw@Lab/x@info", key_ma is "pw@Lab/x@info", TXT_PW "pw", key
                        // "Lab/x@info", roomName "Lab/x" and serverAndClassInfo "info". A message
                        // with too few '@' makes Substring(0, -1) throw, which the outer catch
                        // turns into skipping all remaining messages.
                        string key_ma = receivedMessage.Substring(receivedMessage.IndexOf('@') + 1);
                        TXT_PW = key_ma.Substring(0, key_ma.IndexOf('@'));
                        string key = key_ma.Substring(key_ma.IndexOf('@') + 1);

                        string serverAndClassInfo = key.Substring(key.IndexOf('@') + 1);
                        string roomName = key.Substring(0, key.IndexOf('@'));
                        ListViewItem item = new ListViewItem(roomName)
                        {
                            Tag = serverAndClassInfo,
                            Name = TXT_PW
                        };

                        // Names without '학년' become selectable rows; names with it are never
                        // listed and are instead compared with this client's own room below.
                        if (roomName.IndexOf("학년", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            LV_BD.Items.Add(item);
                        }
                        else
                        {
                            string Clf_info = "";
                            Clf_info = IXLARIA.FileHelper.ReadFile(Client.Program.serveraddrPath);
                            string[] Clf_infos = Clf_info.Split('\n');
                            string nth = Clf_infos[2].Trim();
                            string nj = Clf_infos[3].Trim();
                            string classtnm = nth + "학년" + nj + "반";
                            if (roomName == classtnm)
                            {
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = "";
                                }

                                try
                                {
                                    File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                }
                                catch { }
                                // Closing does not leave the loop, so later messages are still
                                // parsed.
                                Close();
                            }
                        }
                    }
                }
                else
                {
                    foreach (var message in ClientMainForm.receivedMessages)
                    {

                        string receivedMessage = message.Item1;
                        string key_ma = receivedMessage.Substring(receivedMessage.IndexOf('@') + 1);
                        TXT_PW = key_ma.Substring(0, key_ma.IndexOf('@'));
                        string key = key_ma.Substring(key_ma.IndexOf('@') + 1);


                        string serverAndClassInfo = key.Substring(key.IndexOf('@') + 1);
                        string roomName = key.Substring(0, key.IndexOf('@'));
                        string Ing = "";
                        try
                        {
                            // Ing is the text after the first '/', or the whole room name when
                            // there is no '/', since IndexOf then returns -1 and Substring(0)
                            // copies the whole string.
                            Ing = roomName.Substring(roomName.IndexOf('/') + 1);
                        }
                        catch { }
                        ListViewItem item = new ListViewItem(roomName)
                        {
                            Tag = serverAndClassInfo,
                            Name = TXT_PW
                        };

                        if (roomName.IndexOf("학년", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            try
                            {
                                // A room whose suffix is "종료요청" is left out of the list, so it
                                // cannot be picked.
                                if (Ing != "종료요청")
                                {
                                    LV_BD.Items.Add(item);
                                }
                            }
                            catch { LV_BD.Items.Add(item); }
                        }
                        else
                        {
                            string Clf_info = "";
                            Clf_info = IXLARIA.FileHelper.ReadFile(Client.Program.serveraddrPath);
                            string[] Clf_infos = Clf_info.Split('\n');
                            string nth = Clf_infos[2].Trim();
                            string nj = Clf_infos[3].Trim();
                            string classtnm = nth + "학년" + nj + "반";
                            if (roomName == classtnm)
                            {
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = "";
                                }

                                // CHECKTM gets the current tick count before the file is written,
                                // in this branch only.
                                ClientMainForm.CHECKTM = System.DateTime.Now.Ticks;
                                try
                                {
                                    File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                }
                                catch { }
                                ClientMainForm.openfrmys = false;
                                closeys = true;
                                Close();
                            }
                        }
                    }

                    // Runs after every message has been parsed; when no selectable row remains,
                    // the form closes with closeys false.
                    if (LV_BD.Items.Count == 0)
                    {
                        closeys = false;
                        Close();
                    }
                }
            }
            catch
            {

            }
            // If a Close above has already disposed the form, returning here stops the timer from
            // starting and the form from being moved or shown.
            if (IsDisposed)
                return;
            // 5000 ms, so the list is rebuilt every five seconds while the form is open.
            timer1.Interval = 5000;
            timer1.Start();

            CallFormOnRightBottom();
            ResizeColumns();
        }

        /// <summary>
        /// Puts the form's bottom-right corner on the bottom-right of the primary working area;
        /// with a 1920x1040 working area and this 253x275 borderless form, x is 1667 and y is 765.
        /// </summary>
        private async void CallFormOnRightBottom()
        {
            int formWidth = Width; // 폼의 너비
            int formHeight = Height; // 폼의 높이

            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            int x = screenWidth - formWidth;
            int y = screenHeight - formHeight;

            // StartPosition is set to Manual after SetBounds so that the coordinates set here are
            // kept.
            SetBounds(x, y, formWidth, formHeight);
            StartPosition = FormStartPosition.Manual;
            Show();
        }


        private void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks up an open form by the name "broadCastReceive"; for type "2" it closes without
        /// touching any flags and swallows the exception a null lookup raises, while other types
        /// check for null and set openfrmys false and closeys true first.
        /// </summary>
        private void Formopen_close()
        {
            RegistryKey savekey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\clfplatform");
            string clfsType = Convert.ToString(savekey.GetValue("clfsType"));
            savekey.Close();
            if (clfsType == "2")
            {
                try
                {
                    Application.OpenForms["broadCastReceive"].Close();
                }
                catch { }
            }
            else
            {
                try
                {
                    if (Application.OpenForms["broadCastReceive"] != null)
                    {
                        ClientMainForm.openfrmys = false;
                        closeys = true;
                        Application.OpenForms["broadCastReceive"].Close();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Clearing first discards the current rows and any selection every tick. Note the branch
        /// test is the reverse of Load: here "1" gets the filtering, close-when-empty handling and
        /// any other value, "2" included, gets the plain listing.
        /// </summary>
        private async void Timer1_Tick(object sender, EventArgs e)
        {
            LV_BD.Items.Clear();

            if (clfsType == "1")
            {
                try
                {
                    foreach (var message in ClientMainForm.receivedMessages)
                    {

                        string receivedMessage = message.Item1;
                        string key_ma = receivedMessage.Substring(receivedMessage.IndexOf('@') + 1);
                        TXT_PW = key_ma.Substring(0, key_ma.IndexOf('@'));
                        string key = key_ma.Substring(key_ma.IndexOf('@') + 1);

                        string serverAndClassInfo = key.Substring(key.IndexOf('@') + 1);
                        string roomName = key.Substring(0, key.IndexOf('@'));
                        string Ing = "";
                        try
                        {
                            Ing = roomName.Substring(roomName.IndexOf('/') + 1);
                        }
                        catch { }
                        ListViewItem item = new ListViewItem(roomName)
                        {
                            Tag = serverAndClassInfo,
                            Name = TXT_PW
                        };

                        if (roomName.IndexOf("학년", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            try
                            {
                                if (Ing != "종료요청")
                                {
                                    LV_BD.Items.Add(item);
                                }
                            }
                            catch { LV_BD.Items.Add(item); }
                        }
                        else
                        {
                            string Clf_info = "";
                            Clf_info = IXLARIA.FileHelper.ReadFile(Client.Program.serveraddrPath);
                            string[] Clf_infos = Clf_info.Split('\n');
                            string nth = Clf_infos[2].Trim();
                            string nj = Clf_infos[3].Trim();
                            string classtnm = nth + "학년" + nj + "반";
                            if (roomName == classtnm)
                            {
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = "";
                                }
                                ClientMainForm.CHECKTM = DateTime.Now.Ticks;
                                // Unlike Load, the write has no catch of its own, so a failure
                                // falls to the outer catch, which skips the remaining messages and
                                // the empty-list check.
                                File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                ClientMainForm.openfrmys = false;
                                closeys = true;
                                Close();
                            }
                        }
                    }

                    // Same rule as in Load: a tick that leaves no selectable row closes the form
                    // with closeys false.
                    if (LV_BD.Items.Count == 0)
                    {
                        closeys = false;
                        Close();
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    foreach (var message in ClientMainForm.receivedMessages)
                    {

                        string receivedMessage = message.Item1;
                        string key_ma = receivedMessage.Substring(receivedMessage.IndexOf('@') + 1);
                        TXT_PW = key_ma.Substring(0, key_ma.IndexOf('@'));
                        string key = key_ma.Substring(key_ma.IndexOf('@') + 1);


                        string serverAndClassInfo = key.Substring(key.IndexOf('@') + 1);
                        string roomName = key.Substring(0, key.IndexOf('@'));
                        ListViewItem item = new ListViewItem(roomName)
                        {
                            Tag = serverAndClassInfo,
                            Name = TXT_PW
                        };

                        if (roomName.IndexOf("학년", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            LV_BD.Items.Add(item);
                        }
                        else
                        {
                            string Clf_info = "";
                            Clf_info = IXLARIA.FileHelper.ReadFile(Client.Program.serveraddrPath);
                            string[] Clf_infos = Clf_info.Split('\n');
                            string nth = Clf_infos[2].Trim();
                            string nj = Clf_infos[3].Trim();
                            string classtnm = nth + "학년" + nj + "반";
                            if (roomName == classtnm)
                            {
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = "";
                                }

                                // A write failure here also ends the whole tick through the outer
                                // catch.
                                File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                Close();
                            }
                        }

                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Every column but the last is auto-sized to its header, and the last takes the rest of
        /// the list width minus 25; with the one column Load adds, the loop does not run and the
        /// column becomes 199 - 25 = 174 pixels.
        /// </summary>
        private async void ResizeColumns()
        {
            int totalWidth = 0;
            int newWidth = 0; // 마지막 열이 차지할 너비를 저장할 변수
            int columnCount = LV_BD.Columns.Count;

            // 마지막 열을 제외한 모든 열의 너비 계산
            for (int i = 0; i < columnCount - 1; i++)
            {
                LV_BD.Columns[i].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                totalWidth += LV_BD.Columns[i].Width;
            }

            // 현재 폼의 너비에서 계산된 너비 빼기
            newWidth = LV_BD.Width - totalWidth - 25;

            // 마지막 열의 너비를 새로운 너비로 설정
            LV_BD.Columns[columnCount - 1].Width = newWidth;
        }

        private async void LV_BD_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is selected when the double-click lands on empty space.
            if (LV_BD.SelectedItems.Count < 1)
            {
                MBox("연결할 사용자를 선택하십시오 !");
                return;
            }
            // Tag, Text and Name are read back as the info, room name and password stored when the
            // row was built.
            var serverAndClassInfo = (string)LV_BD.SelectedItems[0].Tag;
            var classId = LV_BD.SelectedItems[0].Text;
            TXT_PW = LV_BD.SelectedItems[0].Name;
            if (clfsType == "1")
            {
                // Rows with an empty password connect at once; any other password must be typed in
                // the input box.
                if (TXT_PW != "")
                {
                    // The prompt text is placed in the box as its initial value, so the user must
                    // replace it; the dialog returns the typed text through the ref argument.
                    string x = "비밀번호를 입력해주세요.";
                    if (InputBox(Client.Program.programName, "비밀번호 입력", ref x) == DialogResult.OK)
                    {
                        if (x == TXT_PW)
                        {
                            try
                            {
                                // Unlike the automatic match, a hand-picked room stores its row
                                // text in CLASSIMSINAME.
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = classId;
                                }

                                ClientMainForm.CHECKTM = DateTime.Now.Ticks;
                                File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                ClientMainForm.openfrmys = false;
                                closeys = true;
                                Close();
                            }
                            catch { }
                        }
                        else
                        {
                            MessageBox.Show("비밀번호가 틀립니다.", Client.Program.programName);
                        }
                    }
                }
                else
                {
                    try
                    {
                        serverAndClassInfo = (string)LV_BD.SelectedItems[0].Tag;
                        classId = LV_BD.SelectedItems[0].Text;
                        var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                        if (lines.Length > 0)
                        {
                            lines[0] = serverAndClassInfo;
                            IXLARIA.CmdLogin.CLASSIMSINAME = classId;
                        }

                        ClientMainForm.CHECKTM = DateTime.Now.Ticks;
                        File.WriteAllLines(Client.Program.serveraddrPath, lines);
                        ClientMainForm.openfrmys = false;
                        closeys = true;
                        Close();
                    }
                    catch { }
                }
            }
            else
            {
                // Types other than "1" only write the file and close; CHECKTM, openfrmys and
                // closeys are left unchanged.
                if (TXT_PW != "")
                {
                    string x = "비밀번호를 입력해주세요.";
                    if (InputBox(Client.Program.programName, "비밀번호 입력", ref x) == DialogResult.OK)
                    {
                        if (x == TXT_PW)
                        {
                            try
                            {
                                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                                if (lines.Length > 0)
                                {
                                    lines[0] = serverAndClassInfo;
                                    IXLARIA.CmdLogin.CLASSIMSINAME = classId;
                                }

                                File.WriteAllLines(Client.Program.serveraddrPath, lines);
                                Close();
                            }
                            catch { }
                        }
                        else
                        {
                            MessageBox.Show("비밀번호가 틀립니다.", Client.Program.programName);
                        }
                    }
                }
                else
                {
                    try
                    {
                        serverAndClassInfo = (string)LV_BD.SelectedItems[0].Tag;
                        classId = LV_BD.SelectedItems[0].Text;
                        var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                        if (lines.Length > 0)
                        {
                            lines[0] = serverAndClassInfo;
                            IXLARIA.CmdLogin.CLASSIMSINAME = classId;
                        }

                        File.WriteAllLines(Client.Program.serveraddrPath, lines);
                        Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Builds a modal prompt on the fly. Enter acts as OK and Esc as Cancel through
        /// AcceptButton and CancelButton, and value starts as the box's text.
        /// </summary>
        public static DialogResult InputBox(string title, string content, ref string value)
        {
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            PictureBox pictureBox = new PictureBox();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.ClientSize = new Size(300, 100);
            form.Controls.AddRange(new Control[] { label, pictureBox, textBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.Text = title;

            pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            label.Text = content;
            textBox.Text = value;
            buttonOk.Text = "확인";
            buttonCancel.Text = "취소";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            pictureBox.SetBounds(10, 10, 50, 50);
            label.SetBounds(65, 17, 100, 20);
            textBox.SetBounds(65, 40, 220, 20);
            buttonOk.SetBounds(135, 70, 70, 20);
            buttonCancel.SetBounds(215, 70, 70, 20);

            DialogResult dialogResult = form.ShowDialog();
            // The text is read before Dispose, and it is copied back whether OK or Cancel was
            // chosen, so callers must check the returned result.
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Owned by this form so the message box stays above it, with the program name as caption.
        /// </summary>
        public async void MBox(string text)
        {
            MessageBox.Show(this, text, MBOXCAPTION);
        }

        /// <summary>
        /// True only when Yes is chosen.
        /// </summary>
        public bool MBoxYN(string text)
        {
            return MessageBox.Show(this, text, MBOXCAPTION, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Applies the selected row like the double-click handler but asks no password, and also
        /// stores the room name under classname_boardform_click in the registry.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the selection check, so it stays false even when the method
                // returns early.
                ClientMainForm.conWhile = false;
                string serverAndClassInfo = "";
                if (LV_BD.SelectedItems.Count < 1)
                {
                    MBox("연결할 사용자를 선택하십시오 !");
                    return;
                }
                serverAndClassInfo = (string)LV_BD.SelectedItems[0].Tag;
                var classId = LV_BD.SelectedItems[0].Text;
                var lines = File.ReadAllLines(Client.Program.serveraddrPath);

                if (lines.Length > 0)
                {
                    lines[0] = serverAndClassInfo;
                    IXLARIA.CmdLogin.CLASSIMSINAME = classId;
                    // Registry key names are not case-sensitive, so "Software" here opens the same
                    // key Load reads; the value is written only when the file has at least one
                    // line.
                    RegistryKey savebcreg = Registry.CurrentUser.CreateSubKey(@"Software\clfplatform");
                    savebcreg.SetValue("classname_boardform_click", IXLARIA.CmdLogin.CLASSIMSINAME);
                    savebcreg.Close();
                }
                if (clfsType == "1")
                {
                    File.WriteAllLines(Client.Program.serveraddrPath, lines);
                    ClientMainForm.openfrmys = false;
                    closeys = true;
                    Close();
                }
                else
                {
                    File.WriteAllLines(Client.Program.serveraddrPath, lines);
                    Close();
                }
            }
            catch { }
        }
        /// <summary>
        /// Flags ClientMainForm.broadCastReceiveFormDisabled and calls StartBdFormTimer before
        /// closing, then marks the close the same way as an applied room.
        /// </summary>
        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            ClientMainForm.broadCastReceiveFormDisabled = true;
            ClientMainForm.StartBdFormTimer();
            ClientMainForm.openfrmys = false;
            closeys = true;
            Close();
        }

        /// <summary>
        /// Disposing components also disposes timer1, which was created in that container, so it
        /// stops ticking on a closed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout only; the list gets its column in Load and the timer its interval there, so
        /// nothing runs until Load has finished its first pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LV_BD = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BTN_CLOSE = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LV_BD
            // 
            this.LV_BD.HideSelection = false;
            this.LV_BD.Location = new System.Drawing.Point(15, 34);
            this.LV_BD.Name = "LV_BD";
            this.LV_BD.Size = new System.Drawing.Size(199, 162);
            this.LV_BD.TabIndex = 0;
            this.LV_BD.UseCompatibleStateImageBehavior = false;
            this.LV_BD.View = System.Windows.Forms.View.Details;
            this.LV_BD.DoubleClick += new System.EventHandler(this.LV_BD_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LV_BD);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 212);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "교실 정보";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // BTN_CLOSE
            // 
            this.BTN_CLOSE.Location = new System.Drawing.Point(81, 233);
            this.BTN_CLOSE.Name = "BTN_CLOSE";
            this.BTN_CLOSE.Size = new System.Drawing.Size(91, 32);
            this.BTN_CLOSE.TabIndex = 2;
            this.BTN_CLOSE.Text = "닫 기";
            this.BTN_CLOSE.UseVisualStyleBackColor = true;
            this.BTN_CLOSE.Click += new System.EventHandler(this.BTN_CLOSE_Click);
            // 
            // BroadCastReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 275);
            this.Controls.Add(this.BTN_CLOSE);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BroadCastReceive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.BroadCastReceive_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

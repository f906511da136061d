/*
 * A dialog that takes a server address, user name and password, plus a database name on the MySQL
 * path, and writes them as an XML settings file in the application's startup folder. SendOption
 * records how the form was opened and resets the saved flag. On Load, one open type fills the
 * boxes from the file; on closing without a save, open type 0 ends the whole process. The Save
 * button validates the three shared fields, writes the file for whichever radio button is checked,
 * and only then closes the form. CreateDatabaseType writes a default file when none exists yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ObmeNia;
using SingletonHolders;

namespace WGST
{
    public class frm_DatabaseType : Form
    {
        #region 宣告變數
        //表單開啟時的狀態，0=代表~才顯示此表單
        private int FormOpenType = 0;
        //開啟對象(按鈕)，是否為儲存設定資料SaveData
        private Boolean SaveData = false;

        /// <summary>
        /// Designer container for components that are not controls. Dispose frees it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_DatabaseType;
        /// <summary>
        /// rbn_MySql, rbn_Sql and txt_serverIP are public, so code outside the form can read or set
        /// them directly.
        /// </summary>
        public System.Windows.Forms.RadioButton rbn_MySql;
        public System.Windows.Forms.RadioButton rbn_Sql;
        private System.Windows.Forms.Label lbl_DatabaseType;
        private System.Windows.Forms.GroupBox SQLServerView;
        private System.Windows.Forms.TextBox txt_user_password;
        private System.Windows.Forms.TextBox txt_user_ID;
        public System.Windows.Forms.TextBox txt_serverIP;
        private System.Windows.Forms.Label lbl_ServerIP;
        private System.Windows.Forms.Label lbl_UserID;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TextBox txt_DatabaseName;
        private System.Windows.Forms.Label lbl_DatabaseName;
        #endregion

        /// <summary>
        /// Builds the controls and hooks up the event handlers. A caller that needs a specific open
        /// type calls SendOption before showing the form, because FormLoad reads FormOpenType.
        /// </summary>
        public frm_DatabaseType()
        {
            InitializeComponent();
        }
        //接收傳過來的參數，判斷開啟的表單帶入不同的資料
        public void SendOption(int FormOpenType)
        {
            // This must run before the form loads or closes: FormLoad and the closing handler both
            // read FormOpenType and SaveData.
            this.FormOpenType = FormOpenType;
            SaveData = (ResourceBytesA.GetInt32(0) != 0);
        }

        /// <summary>
        /// Both radio buttons' CheckedChanged events lead to the same method, which reads
        /// rbn_Sql.Checked itself. It therefore doesn't matter which button fired, and a switch
        /// raises the event on both buttons.
        /// </summary>
        void EnableSQLDatabase(object sender, System.EventArgs e)
        {
            EnableSQLDatabase();
        }

        void EnableMySqlDatabase(object sender, System.EventArgs e)
        {
            EnableSQLDatabase();
        }

        /// <summary>
        /// With rbn_Sql checked, only the group's state, its caption and the visibility of the
        /// database-name controls change, and typed values stay. Otherwise all four text boxes are
        /// overwritten with stored defaults, so switching away from rbn_Sql discards what was
        /// typed.
        /// </summary>
        private void EnableSQLDatabase()
        {
            if (rbn_Sql.Checked)
            {
                SQLServerView.Enabled = (ResourceBytesA.GetInt32(4) != 0);
                SQLServerView.Text = ResourceBytesB.GetString(1);

                lbl_DatabaseName.Visible = (ResourceBytesA.GetInt32(8) != 0);
                txt_DatabaseName.Visible = (ResourceBytesA.GetInt32(12) != 0);
                txt_serverIP.Focus();
            }
            else
            {
                SQLServerView.Enabled = (ResourceBytesA.GetInt32(16) != 0);
                SQLServerView.Text = ResourceBytesB.GetString(56);

                lbl_DatabaseName.Visible = (ResourceBytesA.GetInt32(20) != 0);
                txt_DatabaseName.Visible = (ResourceBytesA.GetInt32(24) != 0);

                this.txt_serverIP.Text = ResourceBytesB.GetString(109);
                this.txt_user_ID.Text = ResourceBytesB.GetString(128);
                this.txt_user_password.Text = ResourceBytesB.GetString(137);
                this.txt_DatabaseName.Text = ResourceBytesB.GetString(160);
                txt_serverIP.Focus();
            }
        }

        /// <summary>
        /// Nothing is saved or closed unless validation passes. A failed write returns early and
        /// leaves the form open with SaveData unchanged. SaveData is set before Close because Close
        /// raises FormClosing, which reads it to decide whether to end the process. If neither
        /// radio button is checked, nothing happens.
        /// </summary>
        void SaveDatabase(object sender, System.EventArgs e)
        {
            if (CheckColumnData())
            {
                if (rbn_Sql.Checked)
                {
                    if (!SaveSQLDatabase()) return;
                    SaveData = (ResourceBytesA.GetInt32(28) != 0);
                    this.Close();
                }
                else if (rbn_MySql.Checked)
                {
                    if (!SaveMySqlDatabase()) return;
                    SaveData = (ResourceBytesA.GetInt32(32) != 0);
                    this.Close();
                }
            }
        }

        #region 儲存/讀取設定資訊
        /// <summary>
        /// 儲存SQLService的連線資料庫
        /// </summary>
        Boolean SaveSQLDatabase()
        {
            // The XML is assembled as text from stored fragments. User-entered text goes through
            // XMLEncode, while the password goes through CipherSupport.Encrypt, which
            // ReadSQLDatabase reverses with Decrypt.
            StringBuilder vm_XMLWrite = new StringBuilder();
            vm_XMLWrite.Append(ResourceBytesB.GetString(169));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(202), ResourceBytesA.GetInt32(36), ResourceBytesB.GetString(233)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(264));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(289), UtilityFunction.XMLEncode(txt_serverIP.Text.Trim()), ResourceBytesB.GetString(310)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(333));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(408), UtilityFunction.XMLEncode(txt_user_ID.Text.Trim()), ResourceBytesB.GetString(429)));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(452), CipherSupport.Encrypt(txt_user_password.Text.Trim()), ResourceBytesB.GetString(473)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(496));
            vm_XMLWrite.Append(ResourceBytesB.GetString(523));
            vm_XMLWrite.Append(ResourceBytesB.GetString(550));
            vm_XMLWrite.Append(ResourceBytesB.GetString(579));
            vm_XMLWrite.Append(ResourceBytesB.GetString(622));
            vm_XMLWrite.Append(ResourceBytesB.GetString(681));
            vm_XMLWrite.Append(ResourceBytesB.GetString(724));
            vm_XMLWrite.Append(ResourceBytesB.GetString(496));
            vm_XMLWrite.Append(ResourceBytesB.GetString(767));
            vm_XMLWrite.Append(ResourceBytesB.GetString(798));

            try
            {
                // Both save methods, ReadSQLDatabase and CreateDatabaseType all use this same
                // path, so each save replaces the settings written for the other radio button.
                string vmpath = string.Concat(Application.StartupPath, ResourceBytesB.GetString(833));
                //判斷檔案是否存在，如果存在就先刪除
                if (File.Exists(vmpath))
                {
                    File.Delete(vmpath);
                }
                //判斷檔案是否存在，如果不存在就新增一個檔案
                if (!File.Exists(vmpath))
                {
                    // Once the delete succeeds, the check passes and the whole text is written. An
                    // I/O failure in either step is shown to the user and returned as false.
                    File.WriteAllText(vmpath, vm_XMLWrite.ToString());
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 儲存MySQL的連線資料庫
        /// </summary>
        Boolean SaveMySqlDatabase()
        {
            // Largely the same fragments as the SQL save, in a different order, plus the
            // database-name element that the SQL save leaves out.
            StringBuilder vm_XMLWrite = new StringBuilder();
            vm_XMLWrite.Append(ResourceBytesB.GetString(169));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(886), ResourceBytesA.GetInt32(40), ResourceBytesB.GetString(233)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(264));
            vm_XMLWrite.Append(ResourceBytesB.GetString(579));
            vm_XMLWrite.Append(ResourceBytesB.GetString(915));
            vm_XMLWrite.Append(ResourceBytesB.GetString(681));
            vm_XMLWrite.Append(ResourceBytesB.GetString(724));
            vm_XMLWrite.Append(ResourceBytesB.GetString(978));
            vm_XMLWrite.Append(ResourceBytesB.GetString(496));
            vm_XMLWrite.Append(ResourceBytesB.GetString(523));
            vm_XMLWrite.Append(ResourceBytesB.GetString(550));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(289), UtilityFunction.XMLEncode(txt_serverIP.Text.Trim()), ResourceBytesB.GetString(310)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(333));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(408), UtilityFunction.XMLEncode(txt_user_ID.Text.Trim()), ResourceBytesB.GetString(429)));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(452), CipherSupport.Encrypt(txt_user_password.Text.Trim()), ResourceBytesB.GetString(473)));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(1017), UtilityFunction.XMLEncode(txt_DatabaseName.Text.Trim()), ResourceBytesB.GetString(1030)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(767));
            vm_XMLWrite.Append(ResourceBytesB.GetString(798));

            try
            {
                string vmpath = string.Concat(Application.StartupPath, ResourceBytesB.GetString(833));
                //判斷檔案是否存在，如果存在就先刪除
                if (File.Exists(vmpath))
                {
                    File.Delete(vmpath);
                }
                //判斷檔案是否存在，如果不存在就新增一個檔案
                if (!File.Exists(vmpath))
                {
                    File.WriteAllText(vmpath, vm_XMLWrite.ToString());
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 讀取SQLService的連線資料庫
        /// </summary>
        void ReadSQLDatabase()
        {
            // The boxes are filled only when rbn_Sql is checked. The load has no try around it, so
            // a missing or malformed file throws out of FormLoad.
            if (rbn_Sql.Checked)
            {
                string vmpath;
                vmpath = string.Concat(Application.StartupPath, ResourceBytesB.GetString(833));
                System.Xml.XmlDataDocument vm_xmldoc = new System.Xml.XmlDataDocument();
                vm_xmldoc.Load(vmpath);

                // Each node is looked up on its own and copied only if found, so a file missing
                // one element leaves that box unchanged.
                System.Xml.XmlNode vmNode = vm_xmldoc.SelectSingleNode(ResourceBytesB.GetString(1045));
                if (vmNode != null)
                {
                    this.txt_serverIP.Text = vmNode.InnerText;
                }

                vmNode = vm_xmldoc.SelectSingleNode(ResourceBytesB.GetString(1112));
                if (vmNode != null)
                {
                    this.txt_user_ID.Text = vmNode.InnerText;
                }

                // The stored password is decrypted back into the box, matching the Encrypt call in
                // the save methods.
                vmNode = vm_xmldoc.SelectSingleNode(ResourceBytesB.GetString(1179));
                if (vmNode != null)
                    this.txt_user_password.Text = CipherSupport.Decrypt(vmNode.InnerText);
            }
        }

        //檢查欄位資料
        Boolean CheckColumnData()
        {
            // Checks run in a fixed order (address, user, password) and stop at the first field
            // that is empty after trimming; that field gets the focus and its message. Spaces
            // alone count as empty. The database name is never checked.
            Boolean vmReturn = (ResourceBytesA.GetInt32(44) != 0);
            //如果IP欄位沒有資料
            if (txt_serverIP.Text.Trim().Length == 0)
            {
                this.txt_serverIP.Focus();
                MessageBox.Show(ResourceBytesB.GetString(1246), ResourceBytesB.GetString(1291), ((MessageBoxButtons)ResourceBytesA.GetInt32(48)), ((MessageBoxIcon)ResourceBytesA.GetInt32(52)));
                return (ResourceBytesA.GetInt32(56) != 0);
            }

            //如果User Name欄位沒有資料
            if (txt_user_ID.Text.Trim().Length == 0)
            {
                this.txt_user_ID.Focus();

                MessageBox.Show(ResourceBytesB.GetString(1306), ResourceBytesB.GetString(1291), ((MessageBoxButtons)ResourceBytesA.GetInt32(60)), ((MessageBoxIcon)ResourceBytesA.GetInt32(64)));
                return (ResourceBytesA.GetInt32(68) != 0);
            }

            //如果Password欄位沒有資料
            if (txt_user_password.Text.Trim().Length == 0)
            {
                this.txt_user_password.Focus();

                MessageBox.Show(ResourceBytesB.GetString(1351), ResourceBytesB.GetString(1291), ((MessageBoxButtons)ResourceBytesA.GetInt32(72)), ((MessageBoxIcon)ResourceBytesA.GetInt32(76)));
                return (ResourceBytesA.GetInt32(80) != 0);
            }

            return vmReturn;
        }

        void FormLoad(object sender, System.EventArgs e)
        {
            // The boxes are filled only when the open type matches the stored number; for any
            // other type they start with their designer values.
            if (FormOpenType == ResourceBytesA.GetInt32(84))
            {
                ReadSQLDatabase();
            }
        }

        void frm_DatabaseTypeFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!SaveData)
            {
                // Closing without a successful save, when the form was opened with type 0, ends
                // the whole process through Environment.Exit, not just the dialog. A save sets
                // SaveData first, so that close goes through normally.
                if (FormOpenType == 0)
                {
                    Environment.Exit(ResourceBytesA.GetInt32(88));
                }
            }
        }

        /// <summary>
        /// 儲存資料庫資訊
        /// </summary>
        public Boolean CreateDatabaseType()
        {
            // Builds a default settings text. Its password is the encrypted form of the same
            // stored string that EnableSQLDatabase puts in the password box when rbn_Sql isn't
            // checked.
            StringBuilder vm_XMLWrite = new StringBuilder();
            vm_XMLWrite.Append(ResourceBytesB.GetString(169));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(886), ResourceBytesA.GetInt32(92), ResourceBytesB.GetString(233)));
            vm_XMLWrite.Append(ResourceBytesB.GetString(264));

            vm_XMLWrite.Append(ResourceBytesB.GetString(579));
            vm_XMLWrite.Append(ResourceBytesB.GetString(622));
            vm_XMLWrite.Append(ResourceBytesB.GetString(681));

            vm_XMLWrite.Append(ResourceBytesB.GetString(724));
            vm_XMLWrite.Append(ResourceBytesB.GetString(978));
            vm_XMLWrite.Append(ResourceBytesB.GetString(496));

            vm_XMLWrite.Append(ResourceBytesB.GetString(1394));
            vm_XMLWrite.Append(ResourceBytesB.GetString(550));
            vm_XMLWrite.Append(ResourceBytesB.GetString(1419));

            vm_XMLWrite.Append(ResourceBytesB.GetString(333));
            vm_XMLWrite.Append(ResourceBytesB.GetString(1480));
            vm_XMLWrite.Append(string.Concat(ResourceBytesB.GetString(452), CipherSupport.Encrypt(ResourceBytesB.GetString(137)), ResourceBytesB.GetString(473)));

            vm_XMLWrite.Append(ResourceBytesB.GetString(1531));
            vm_XMLWrite.Append(ResourceBytesB.GetString(767));
            vm_XMLWrite.Append(ResourceBytesB.GetString(798));

            try
            {
                string vmpath = string.Concat(Application.StartupPath, ResourceBytesB.GetString(833));
                //判斷檔案是否存在，如果不存在就新增一個檔案
                if (!File.Exists(vmpath))
                {
                    // Unlike the save methods, this never overwrites an existing file, so settings
                    // the user already saved survive. Failures return false without showing a
                    // message.
                    File.WriteAllText(vmpath, vm_XMLWrite.ToString());
                }
            }
            catch (Exception err)
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// The designer container is freed only on an explicit Dispose; Form then releases its
        /// child controls in base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control positions, sizes, names, texts and flags come from stored values. The wiring
        /// that matters here is CheckedChanged on both radio buttons, Click on btn_Save, and the
        /// form's FormClosing and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_DatabaseType));
            this.grp_DatabaseType = new System.Windows.Forms.GroupBox();
            this.rbn_MySql = new System.Windows.Forms.RadioButton();
            this.rbn_Sql = new System.Windows.Forms.RadioButton();
            this.lbl_DatabaseType = new System.Windows.Forms.Label();
            this.SQLServerView = new System.Windows.Forms.GroupBox();
            this.txt_DatabaseName = new System.Windows.Forms.TextBox();
            this.lbl_DatabaseName = new System.Windows.Forms.Label();
            this.txt_user_password = new System.Windows.Forms.TextBox();
            this.txt_user_ID = new System.Windows.Forms.TextBox();
            this.txt_serverIP = new System.Windows.Forms.TextBox();
            this.lbl_ServerIP = new System.Windows.Forms.Label();
            this.lbl_UserID = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.grp_DatabaseType.SuspendLayout();
            this.SQLServerView.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_DatabaseType
            // 
            this.grp_DatabaseType.Controls.Add(this.rbn_MySql);
            this.grp_DatabaseType.Controls.Add(this.rbn_Sql);
            this.grp_DatabaseType.Controls.Add(this.lbl_DatabaseType);
            this.grp_DatabaseType.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(96), ResourceBytesA.GetInt32(100));
            this.grp_DatabaseType.Name = ResourceBytesB.GetString(1566);
            this.grp_DatabaseType.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(104), ResourceBytesA.GetInt32(108));
            this.grp_DatabaseType.TabIndex = ResourceBytesA.GetInt32(112);
            this.grp_DatabaseType.TabStop = ResourceBytesA.GetInt32(116) != 0;
            // 
            // rbn_MySql
            // 
            this.rbn_MySql.AutoSize = ResourceBytesA.GetInt32(120) != 0;
            this.rbn_MySql.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(124), ResourceBytesA.GetInt32(128));
            this.rbn_MySql.Name = ResourceBytesB.GetString(1585);
            this.rbn_MySql.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(132), ResourceBytesA.GetInt32(136));
            this.rbn_MySql.TabIndex = ResourceBytesA.GetInt32(140);
            this.rbn_MySql.TabStop = ResourceBytesA.GetInt32(144) != 0;
            this.rbn_MySql.Text = ResourceBytesB.GetString(1604);
            this.rbn_MySql.UseVisualStyleBackColor = ResourceBytesA.GetInt32(148) != 0;
            this.rbn_MySql.CheckedChanged += new System.EventHandler(this.EnableMySqlDatabase);
            // 
            // rbn_Sql
            // 
            this.rbn_Sql.AutoSize = ResourceBytesA.GetInt32(152) != 0;
            this.rbn_Sql.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(156), ResourceBytesA.GetInt32(160));
            this.rbn_Sql.Name = ResourceBytesB.GetString(1617);
            this.rbn_Sql.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(164), ResourceBytesA.GetInt32(168));
            this.rbn_Sql.TabIndex = ResourceBytesA.GetInt32(172);
            this.rbn_Sql.TabStop = ResourceBytesA.GetInt32(176) != 0;
            this.rbn_Sql.Text = ResourceBytesB.GetString(1632);
            this.rbn_Sql.UseVisualStyleBackColor = ResourceBytesA.GetInt32(180) != 0;
            this.rbn_Sql.CheckedChanged += new System.EventHandler(this.EnableSQLDatabase);
            // 
            // lbl_DatabaseType
            // 
            this.lbl_DatabaseType.AutoSize = ResourceBytesA.GetInt32(184) != 0;
            this.lbl_DatabaseType.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(188), ResourceBytesA.GetInt32(192));
            this.lbl_DatabaseType.Name = ResourceBytesB.GetString(1647);
            this.lbl_DatabaseType.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(196), ResourceBytesA.GetInt32(200));
            this.lbl_DatabaseType.TabIndex = ResourceBytesA.GetInt32(204);
            this.lbl_DatabaseType.Text = ResourceBytesB.GetString(1660);
            // 
            // SQLServerView
            // 
            this.SQLServerView.Controls.Add(this.txt_DatabaseName);
            this.SQLServerView.Controls.Add(this.lbl_DatabaseName);
            this.SQLServerView.Controls.Add(this.txt_user_password);
            this.SQLServerView.Controls.Add(this.txt_user_ID);
            this.SQLServerView.Controls.Add(this.txt_serverIP);
            this.SQLServerView.Controls.Add(this.lbl_ServerIP);
            this.SQLServerView.Controls.Add(this.lbl_UserID);
            this.SQLServerView.Controls.Add(this.lbl_Password);
            this.SQLServerView.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(208), ResourceBytesA.GetInt32(212));
            this.SQLServerView.Name = ResourceBytesB.GetString(1687);
            this.SQLServerView.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(216), ResourceBytesA.GetInt32(220));
            this.SQLServerView.TabIndex = ResourceBytesA.GetInt32(224);
            this.SQLServerView.TabStop = ResourceBytesA.GetInt32(228) != 0;
            this.SQLServerView.Text = ResourceBytesB.GetString(1704);
            // 
            // txt_DatabaseName
            // 
            this.txt_DatabaseName.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(232), ResourceBytesA.GetInt32(236));
            this.txt_DatabaseName.Name = ResourceBytesB.GetString(1763);
            this.txt_DatabaseName.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(240), ResourceBytesA.GetInt32(244));
            this.txt_DatabaseName.TabIndex = ResourceBytesA.GetInt32(248);
            // 
            // lbl_DatabaseName
            // 
            this.lbl_DatabaseName.AutoSize = ResourceBytesA.GetInt32(252) != 0;
            this.lbl_DatabaseName.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(256), ResourceBytesA.GetInt32(260));
            this.lbl_DatabaseName.Name = ResourceBytesB.GetString(1784);
            this.lbl_DatabaseName.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(264), ResourceBytesA.GetInt32(268));
            this.lbl_DatabaseName.TabIndex = ResourceBytesA.GetInt32(272);
            this.lbl_DatabaseName.Text = ResourceBytesB.GetString(1797);
            // 
            // txt_user_password
            // 
            this.txt_user_password.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(276), ResourceBytesA.GetInt32(280));
            this.txt_user_password.Name = ResourceBytesB.GetString(1814);
            this.txt_user_password.PasswordChar = (char)ResourceBytesA.GetInt32(284);
            this.txt_user_password.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(288), ResourceBytesA.GetInt32(292));
            this.txt_user_password.TabIndex = ResourceBytesA.GetInt32(296);
            // 
            // txt_user_ID
            // 
            this.txt_user_ID.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(300), ResourceBytesA.GetInt32(304));
            this.txt_user_ID.Name = ResourceBytesB.GetString(1839);
            this.txt_user_ID.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(308), ResourceBytesA.GetInt32(312));
            this.txt_user_ID.TabIndex = ResourceBytesA.GetInt32(316);
            // 
            // txt_serverIP
            // 
            this.txt_serverIP.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(320), ResourceBytesA.GetInt32(324));
            this.txt_serverIP.Name = ResourceBytesB.GetString(1864);
            this.txt_serverIP.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(328), ResourceBytesA.GetInt32(332));
            this.txt_serverIP.TabIndex = ResourceBytesA.GetInt32(336);
            // 
            // lbl_ServerIP
            // 
            this.lbl_ServerIP.AutoSize = ResourceBytesA.GetInt32(340) != 0;
            this.lbl_ServerIP.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(344), ResourceBytesA.GetInt32(348));
            this.lbl_ServerIP.Name = ResourceBytesB.GetString(1889);
            this.lbl_ServerIP.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(352), ResourceBytesA.GetInt32(356));
            this.lbl_ServerIP.TabIndex = ResourceBytesA.GetInt32(360);
            this.lbl_ServerIP.Text = ResourceBytesB.GetString(1902);
            // 
            // lbl_UserID
            // 
            this.lbl_UserID.AutoSize = ResourceBytesA.GetInt32(364) != 0;
            this.lbl_UserID.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(368), ResourceBytesA.GetInt32(372));
            this.lbl_UserID.Name = ResourceBytesB.GetString(1919);
            this.lbl_UserID.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(376), ResourceBytesA.GetInt32(380));
            this.lbl_UserID.TabIndex = ResourceBytesA.GetInt32(384);
            this.lbl_UserID.Text = ResourceBytesB.GetString(1932);
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = ResourceBytesA.GetInt32(388) != 0;
            this.lbl_Password.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(392), ResourceBytesA.GetInt32(396));
            this.lbl_Password.Name = ResourceBytesB.GetString(1951);
            this.lbl_Password.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(400), ResourceBytesA.GetInt32(404));
            this.lbl_Password.TabIndex = ResourceBytesA.GetInt32(408);
            this.lbl_Password.Text = ResourceBytesB.GetString(1964);
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font(ResourceBytesB.GetString(1993), ResourceBytesA.GetSingle(412), (System.Drawing.FontStyle)ResourceBytesA.GetInt32(416), (System.Drawing.GraphicsUnit)ResourceBytesA.GetInt32(420), (byte)ResourceBytesA.GetInt32(424));
            this.btn_Save.Location = new System.Drawing.Point(ResourceBytesA.GetInt32(428), ResourceBytesA.GetInt32(432));
            this.btn_Save.Name = ResourceBytesB.GetString(2034);
            this.btn_Save.Size = new System.Drawing.Size(ResourceBytesA.GetInt32(436), ResourceBytesA.GetInt32(440));
            this.btn_Save.TabIndex = ResourceBytesA.GetInt32(444);
            this.btn_Save.Text = ResourceBytesB.GetString(2051);
            this.btn_Save.UseVisualStyleBackColor = ResourceBytesA.GetInt32(448) != 0;
            this.btn_Save.Click += new System.EventHandler(this.SaveDatabase);
            // 
            // frm_DatabaseType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ResourceBytesA.GetSingle(452), ResourceBytesA.GetSingle(456));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceBytesA.GetInt32(460);
            this.ClientSize = new System.Drawing.Size(ResourceBytesA.GetInt32(464), ResourceBytesA.GetInt32(468));
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.SQLServerView);
            this.Controls.Add(this.grp_DatabaseType);
            this.Icon = (System.Drawing.Icon)resources.GetObject(ResourceBytesB.GetString(2060));
            this.MaximizeBox = ResourceBytesA.GetInt32(472) != 0;
            this.MinimizeBox = ResourceBytesA.GetInt32(476) != 0;
            this.Name = ResourceBytesB.GetString(2081);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)ResourceBytesA.GetInt32(480);
            this.Text = ResourceBytesB.GetString(2114);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_DatabaseTypeFormClosing);
            this.Load += new System.EventHandler(this.FormLoad);
            this.grp_DatabaseType.ResumeLayout(ResourceBytesA.GetInt32(484) != 0);
            this.grp_DatabaseType.PerformLayout();
            this.SQLServerView.ResumeLayout(ResourceBytesA.GetInt32(488) != 0);
            this.SQLServerView.PerformLayout();
            this.ResumeLayout(ResourceBytesA.GetInt32(492) != 0);
        }
    }
}

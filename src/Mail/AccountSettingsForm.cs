/*
 * Edits two mail accounts (SMTP and POP3) in a dialog, storing each as Base64 text of four
 * '|'-joined fields (email, sender name, account, password) under the keys SMTPACCOUNT and
 * POP3ACCOUNT through OleDbDatabase. The constructor opens the database and fills the text boxes.
 * Load then sets the three combo boxes from stored values or defaults. OK validates, writes both
 * accounts and then the combo box texts, while Test validates and sends a mail to each account's
 * own address through SmtpMailer. Typing an address fills the sender name with the part before
 * '@'.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FlashHand.Data;
using FlashHand.Other;

namespace FlashHand.Mail
{
	public class AccountSettingsForm : System.Windows.Forms.Form
	{
		#region 컨트롤 선언

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;

		private System.Windows.Forms.TextBox tboxSmtpAccount;
		private System.Windows.Forms.TextBox tboxSmtpName;
		private System.Windows.Forms.TextBox tboxSmtpEmail;
		private System.Windows.Forms.TextBox tboxSmtpPW;

		private System.Windows.Forms.TextBox tboxPop3ID;
		private System.Windows.Forms.TextBox tboxPop3Name;
		private System.Windows.Forms.TextBox tboxPop3Email;
		private System.Windows.Forms.TextBox tboxPop3PW;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Label _lblNotice;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.ComboBox cboxPop3Ports;

		private System.Windows.Forms.ComboBox cboxSmtpPorts;

		private System.Windows.Forms.Label label10;

		/// <summary>
		/// Connected once in the constructor and reused by the constructor, Load and OK, so every
		/// read and write goes through this one connection.
		/// </summary>
		private FlashHand.Data.OleDbDatabase ds;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cboxSmtpAddressType;

		private System.ComponentModel.Container components = null;

		#endregion

		public AccountSettingsForm()
		{
			InitializeComponent();
			
			ds = new OleDbDatabase();
			// Must run before the reads below and before Load, which runs later and uses the same
			// connection.
			ds.Connect();

			// 실제 입력된 SMTP계정과 POP3계정을 출력하는 부분
			try
			{
				// An empty value means no account has been saved yet, and those boxes stay blank.
				string smtp = ds.GetRawValue("SMTPACCOUNT");
				string pop = ds.GetRawValue("POP3ACCOUNT");

				// 계정이 있을 경우 각각 할당
				if(smtp != "")
				{
					string[] smtpsplit = Base64Helper.DecodeBase64(smtp).Split('|');
					tboxSmtpEmail.Text = smtpsplit[0];
					tboxSmtpName.Text = smtpsplit[1];
					tboxSmtpAccount.Text = smtpsplit[2];
					tboxSmtpPW.Text = smtpsplit[3];
				}
				if(pop != "")
				{
					string[] popsplit = Base64Helper.DecodeBase64(pop).Split('|');
					tboxPop3Email.Text = popsplit[0];
					tboxPop3Name.Text = popsplit[1];
					tboxPop3ID.Text = popsplit[2];
					tboxPop3PW.Text = popsplit[3];
				}
			}
			catch{}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Visual Studio에 의해 생성된 코드
		/// </summary>
		private void InitializeComponent() 
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tboxSmtpPW = new System.Windows.Forms.TextBox();
			this.tboxSmtpAccount = new System.Windows.Forms.TextBox();
			this.tboxSmtpName = new System.Windows.Forms.TextBox();
			this.tboxSmtpEmail = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tboxPop3PW = new System.Windows.Forms.TextBox();
			this.tboxPop3ID = new System.Windows.Forms.TextBox();
			this.tboxPop3Name = new System.Windows.Forms.TextBox();
			this.tboxPop3Email = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cboxSmtpAddressType = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this._lblNotice = new System.Windows.Forms.Label();
			this.cboxPop3Ports = new System.Windows.Forms.ComboBox();
			this.cboxSmtpPorts = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.ItemSize = new System.Drawing.Size(48, 17);
			this.tabControl1.Location = new System.Drawing.Point(14, 14);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(470, 168);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.tboxSmtpPW);
			this.tabPage3.Controls.Add(this.tboxSmtpAccount);
			this.tabPage3.Controls.Add(this.tboxSmtpName);
			this.tabPage3.Controls.Add(this.tboxSmtpEmail);
			this.tabPage3.Controls.Add(this.label13);
			this.tabPage3.Controls.Add(this.label3);
			this.tabPage3.Controls.Add(this.label14);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(462, 143);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = "SMTP 서버";
			// 
			// tboxSmtpPW
			// 
			this.tboxSmtpPW.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxSmtpPW.Location = new System.Drawing.Point(120, 103);
			this.tboxSmtpPW.MaxLength = 20;
			this.tboxSmtpPW.Name = "tboxSmtpPW";
			this.tboxSmtpPW.PasswordChar = '●';
			this.tboxSmtpPW.Size = new System.Drawing.Size(328, 21);
			this.tboxSmtpPW.TabIndex = 7;
			this.tboxSmtpPW.Text = "";
			// 
			// tboxSmtpAccount
			// 
			this.tboxSmtpAccount.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxSmtpAccount.Location = new System.Drawing.Point(120, 75);
			this.tboxSmtpAccount.MaxLength = 40;
			this.tboxSmtpAccount.Name = "tboxSmtpAccount";
			this.tboxSmtpAccount.Size = new System.Drawing.Size(328, 21);
			this.tboxSmtpAccount.TabIndex = 6;
			this.tboxSmtpAccount.Text = "";
			// 
			// tboxSmtpName
			// 
			this.tboxSmtpName.BackColor = System.Drawing.Color.White;
			this.tboxSmtpName.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxSmtpName.Location = new System.Drawing.Point(120, 47);
			this.tboxSmtpName.MaxLength = 35;
			this.tboxSmtpName.Name = "tboxSmtpName";
			this.tboxSmtpName.Size = new System.Drawing.Size(328, 21);
			this.tboxSmtpName.TabIndex = 5;
			this.tboxSmtpName.Text = "";
			// 
			// tboxSmtpEmail
			// 
			this.tboxSmtpEmail.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxSmtpEmail.Location = new System.Drawing.Point(120, 20);
			this.tboxSmtpEmail.MaxLength = 50;
			this.tboxSmtpEmail.Name = "tboxSmtpEmail";
			this.tboxSmtpEmail.Size = new System.Drawing.Size(328, 21);
			this.tboxSmtpEmail.TabIndex = 4;
			this.tboxSmtpEmail.Text = "";
			this.tboxSmtpEmail.TextChanged += new System.EventHandler(this.onSMTPTextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(29, 112);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(42, 17);
			this.label13.TabIndex = 3;
			this.label13.Text = "비밀번호";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(29, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "계정명";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(29, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(42, 17);
			this.label14.TabIndex = 1;
			this.label14.Text = "보낸이";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(29, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "이메일";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tboxPop3PW);
			this.tabPage1.Controls.Add(this.tboxPop3ID);
			this.tabPage1.Controls.Add(this.tboxPop3Name);
			this.tabPage1.Controls.Add(this.tboxPop3Email);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(462, 143);
			this.tabPage1.TabIndex = 3;
			this.tabPage1.Text = "POP3 서버";
			// 
			// tboxPop3PW
			// 
			this.tboxPop3PW.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxPop3PW.Location = new System.Drawing.Point(120, 103);
			this.tboxPop3PW.MaxLength = 20;
			this.tboxPop3PW.Name = "tboxPop3PW";
			this.tboxPop3PW.PasswordChar = '●';
			this.tboxPop3PW.Size = new System.Drawing.Size(328, 21);
			this.tboxPop3PW.TabIndex = 7;
			this.tboxPop3PW.Text = "";
			// 
			// tboxPop3ID
			// 
			this.tboxPop3ID.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxPop3ID.Location = new System.Drawing.Point(120, 75);
			this.tboxPop3ID.MaxLength = 40;
			this.tboxPop3ID.Name = "tboxPop3ID";
			this.tboxPop3ID.Size = new System.Drawing.Size(328, 21);
			this.tboxPop3ID.TabIndex = 6;
			this.tboxPop3ID.Text = "";
			// 
			// tboxPop3Name
			// 
			this.tboxPop3Name.BackColor = System.Drawing.SystemColors.HighlightText;
			this.tboxPop3Name.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxPop3Name.Location = new System.Drawing.Point(120, 47);
			this.tboxPop3Name.MaxLength = 35;
			this.tboxPop3Name.Name = "tboxPop3Name";
			this.tboxPop3Name.Size = new System.Drawing.Size(328, 21);
			this.tboxPop3Name.TabIndex = 5;
			this.tboxPop3Name.Text = "";
			// 
			// tboxPop3Email
			// 
			this.tboxPop3Email.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tboxPop3Email.Location = new System.Drawing.Point(120, 19);
			this.tboxPop3Email.MaxLength = 50;
			this.tboxPop3Email.Name = "tboxPop3Email";
			this.tboxPop3Email.Size = new System.Drawing.Size(328, 21);
			this.tboxPop3Email.TabIndex = 4;
			this.tboxPop3Email.Text = "";
			this.tboxPop3Email.TextChanged += new System.EventHandler(this.onPop3TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(29, 112);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 17);
			this.label6.TabIndex = 3;
			this.label6.Text = "비밀번호";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.Location = new System.Drawing.Point(29, 84);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 15);
			this.label5.TabIndex = 2;
			this.label5.Text = "계정명";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(29, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 17);
			this.label4.TabIndex = 1;
			this.label4.Text = "보낸이";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(29, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 17);
			this.label2.TabIndex = 0;
			this.label2.Text = StringDecryptor.Decrypt("", 1066067291);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(412, 272);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "확인";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(328, 272);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(72, 24);
			this.btnTest.TabIndex = 2;
			this.btnTest.Text = "연결 테스트";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(12, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "취소";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cboxSmtpAddressType
			// 
			this.cboxSmtpAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxSmtpAddressType.Items.AddRange(new object[] {
																	 "email@gmail.com",
																	 "email@hotmail.com",
																	 "email@lycos.co.kr",
																	 "email@daum.net",
																	 "email@naver.com",
																	 "email@dreamwiz.com",
																	 "email@edu.xx.kr",
																	 "email@xx.ne.kr",
																	 "email@hanafos.com",
																	 "email@korea.com",
																	 "email@paran.com"});
			this.cboxSmtpAddressType.Location = new System.Drawing.Point(184, 240);
			this.cboxSmtpAddressType.Name = "cboxSmtpAddressType";
			this.cboxSmtpAddressType.Size = new System.Drawing.Size(96, 20);
			this.cboxSmtpAddressType.TabIndex = 7;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 248);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(400, 24);
			this.label7.TabIndex = 5;
			this.label7.Text = StringDecryptor.Decrypt("", 2093148778);
			// 
			// _lblNotice
			// 
			this._lblNotice.Location = new System.Drawing.Point(16, 220);
			this._lblNotice.Name = "_lblNotice";
			this._lblNotice.Size = new System.Drawing.Size(480, 24);
			this._lblNotice.TabIndex = 4;
			this._lblNotice.Text = "WebHard 사용자는 POP3 연결시 사용";
			// 
			// cboxPop3Ports
			// 
			this.cboxPop3Ports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxPop3Ports.Items.AddRange(new object[] {
															   StringDecryptor.Decrypt("", 723534468),
															   StringDecryptor.Decrypt("", 2108693073),
															   StringDecryptor.Decrypt("", 1326733730),
															   StringDecryptor.Decrypt("", 1080242774),
															   StringDecryptor.Decrypt("", 1809012093),
															   StringDecryptor.Decrypt("", 1808809027),
															   StringDecryptor.Decrypt("", 330984152),
															   StringDecryptor.Decrypt("", 648385388),
															   StringDecryptor.Decrypt("", 1560269238),
															   StringDecryptor.Decrypt("", 2080643546),
															   StringDecryptor.Decrypt("", 600329553),
															   StringDecryptor.Decrypt("", 982622573),
															   StringDecryptor.Decrypt("", 1267594377),
															   StringDecryptor.Decrypt("", 1107508377),
															   StringDecryptor.Decrypt("", 335695790),
															   StringDecryptor.Decrypt("", 1693094060),
															   StringDecryptor.Decrypt("", 1388956395),
															   StringDecryptor.Decrypt("", 1387029595),
															   StringDecryptor.Decrypt("", 1398064658),
															   StringDecryptor.Decrypt("", 834356075),
															   StringDecryptor.Decrypt("", 97088494)});
			this.cboxPop3Ports.Location = new System.Drawing.Point(332, 216);
			this.cboxPop3Ports.Name = "cboxPop3Ports";
			this.cboxPop3Ports.Size = new System.Drawing.Size(60, 20);
			this.cboxPop3Ports.TabIndex = 8;
			// 
			// cboxSmtpPorts
			// 
			this.cboxSmtpPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxSmtpPorts.Items.AddRange(new object[] {
															   StringDecryptor.Decrypt("", 225405926),
															   StringDecryptor.Decrypt("", 232465254),
															   StringDecryptor.Decrypt("", 1227147289),
															   StringDecryptor.Decrypt("", 1031527742),
															   StringDecryptor.Decrypt("", 1992553411),
															   StringDecryptor.Decrypt("", 561649039),
															   StringDecryptor.Decrypt("", 1782915006),
															   StringDecryptor.Decrypt("", 667148344),
															   StringDecryptor.Decrypt("", 415877585),
															   StringDecryptor.Decrypt("", 1650730144),
															   StringDecryptor.Decrypt("", 1797045665),
															   StringDecryptor.Decrypt("", 1410641494),
															   StringDecryptor.Decrypt("", 1251289347),
															   StringDecryptor.Decrypt("", 1284551473)});
			this.cboxSmtpPorts.Location = new System.Drawing.Point(268, 188);
			this.cboxSmtpPorts.Name = "cboxSmtpPorts";
			this.cboxSmtpPorts.Size = new System.Drawing.Size(60, 20);
			this.cboxSmtpPorts.TabIndex = 10;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 192);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(480, 24);
			this.label10.TabIndex = 9;
			this.label10.Text = StringDecryptor.Decrypt("", 1206659179);
			// 
			// AccountSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(498, 307);
			this.Controls.Add(this.cboxSmtpPorts);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cboxPop3Ports);
			this.Controls.Add(this.cboxSmtpAddressType);
			this.Controls.Add(this.label7);
			this.Controls.Add(this._lblNotice);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "메일 계정 정보";
			this.Load += new System.EventHandler(this.AccountSettingsForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Closes without writing anything, so edits made in the dialog are discarded.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        #region 확인

        /// <summary>
        /// SMTP, POP3 계정 정보와 선택 항목을 저장
        /// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On failure CheckForValidation has already shown its message, and nothing is written.
			if(!CheckForValidation())
				return;

            // Field order here must match the split indices used in the constructor.
            string smtpAccount = string.Format("{0}|{1}|{2}|{3}", 
                tboxSmtpEmail.Text,
                tboxSmtpName.Text,
                tboxSmtpAccount.Text,
                tboxSmtpPW.Text
            );
            string pop3Account = string.Format("{0}|{1}|{2}|{3}",
                tboxPop3Email.Text,
                tboxPop3Name.Text,
                tboxPop3ID.Text,
                tboxPop3PW.Text
            );

            // SMTP, POP3 계정 정보를 인코딩하여 입력 함
			if (ds.ExecuteFormattedPair(Base64Helper.EncodeBase64(smtpAccount), "SMTPACCOUNT") &&
				ds.ExecuteFormattedPair(Base64Helper.EncodeBase64(pop3Account), "POP3ACCOUNT"))
			{
				// Reached only when both writes return true; because of the short-circuit &&, a
				// false from the SMTP write skips the POP3 write.
				MessageBox.Show(StringDecryptor.Decrypt("", 2000579132), StringDecryptor.Decrypt("", 777484351), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.Close();
			}
			else
				MessageBox.Show(StringDecryptor.Decrypt("", 1963739263), StringDecryptor.Decrypt("", 1916818760), MessageBoxButtons.OK, MessageBoxIcon.Information);

			// These three writes run after the if/else whatever its outcome, storing the combo
			// boxes' text without Base64 encoding.
			ds.ExecutePair(cboxPop3Ports.Text, StringDecryptor.Decrypt("", 1012954029));
			ds.ExecutePair(cboxSmtpAddressType.Text, StringDecryptor.Decrypt("", 893120894));
			ds.ExecutePair(cboxSmtpPorts.Text, StringDecryptor.Decrypt("", 1664765961));
		}

		private bool CheckForValidation()
		{
            // All eight boxes must be non-empty. The name boxes are filled automatically, but an
            // address such as "@b.co" leaves the name empty and fails here.
            if (tboxSmtpEmail.Text == "" ||
                tboxSmtpName.Text == "" ||
                tboxPop3Email.Text == "" ||
                tboxPop3Name.Text == "" ||
                tboxSmtpAccount.Text == "" ||
                tboxSmtpPW.Text == "" ||
                tboxPop3ID.Text == "" ||
                tboxPop3PW.Text == "")
            {
                MessageBox.Show("계정 관리 항목에 모두 값을 넣어 주세요.", "오류 메세지", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                // Only the two email boxes are pattern-checked; account and password need only be
                // non-empty.
                if (!IsValidEmailAddress(tboxSmtpEmail.Text) ||
                    !IsValidEmailAddress(tboxPop3Email.Text)
                    )
                {
                    MessageBox.Show("이메일 주소 형식이 맞지 않습니다.", "오류 메세지", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    return true;
                }
            }
		}

        #endregion

		#region 텍스트박스 이벤트

		/// <summary>
        /// SMTP 이메일 주소의 @ 앞부분을 보낸이에 자동 입력
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void onSMTPTextChanged(object sender, System.EventArgs e)
		{
            // index가 -1 이 아닐 경우 SMTP Name 텍스트박스 이메일 앞단부를 가지고 출력
			if(tboxSmtpEmail.Text.IndexOf("@")!= -1)
                tboxSmtpName.Text = (tboxSmtpEmail.Text).Substring(0, tboxSmtpEmail.Text.IndexOf("@"));
			else
			{
                // index가 -1 일 경우 SMTP Name 텍스트박스 공백 처리
                tboxSmtpName.Text = "";
				// Every edit of the email box overwrites the sender name, so a name typed by hand
				// is replaced on the next change to the address.
				return;
			}
		}

		/// <summary>
        /// POP3 이메일 주소의 @ 앞부분을 보낸이에 자동 입력
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void onPop3TextChanged(object sender, System.EventArgs e)
		{
            // index가 -1 이 아닐 경우 POP3 Name 텍스트박스 이메일 앞단부를 가지고 출력
			if (tboxPop3Email.Text.IndexOf("@") != -1)
                tboxPop3Name.Text = (tboxPop3Email.Text).Substring(0, tboxPop3Email.Text.IndexOf("@"));
			else
			{
                // index가 -1 일 경우 POP3 Name 텍스트박스 공백 처리
                tboxPop3Name.Text = "";
				// Same rule as the SMTP handler: no '@' clears the name.
				return;
			}
		}

		#endregion

		private bool IsValidEmailAddress(string address)
		{
            return System.Text.RegularExpressions.Regex.IsMatch(
                address,
                @"^[\w-_.]*[\w-_.]@[\w].+[\w]+[\w]$"
            );
		}

		/// <summary>
		/// Runs after the constructor, so ds is already connected. An empty stored value falls back
		/// to a fixed default. On these DropDownList boxes, setting Text selects the item with that
		/// text if one exists.
		/// </summary>
		private void AccountSettingsForm_Load(object sender, System.EventArgs e)
		{
			string accountType = ds.GetTrimmedValue("SMTPACCOUNTTYPE");
			string pop3Port = ds.GetTrimmedValue("POP3PORTTYPE");
			string protocol = ds.GetTrimmedValue("POP3PROTOCOL");
			if (accountType == "") accountType = "email@gmail.com";
			if (pop3Port == "") pop3Port = "110";
			if (protocol == "") protocol = "POP3(110)";
			cboxPop3Ports.Text = pop3Port;
			cboxSmtpAddressType.Text = accountType;
			cboxSmtpPorts.Text = protocol;
		}

        /// <summary>
        /// SMTP와 POP3 계정으로 각각 테스트 메일을 발송하여 결과 출력
        /// </summary>
		private void btnTest_Click(object sender, System.EventArgs e)
		{
			if (!CheckForValidation())
				return;

            // One mailer serves both tests. Title and body are set once, and every other property
            // is overwritten before the second test.
            SmtpMailer mailer = new SmtpMailer();
            mailer.MailTitle = StringDecryptor.Decrypt("", 1422294681);
            mailer.MailBody = StringDecryptor.Decrypt("", 170659911);
            string smtpLog = "";
            string popLog = "";

            // SMTP 계정으로 발송 테스트
            try
            {
                mailer.ServerIP = tboxSmtpEmail.Text.Substring(tboxSmtpEmail.Text.IndexOf("@") + 1);
                mailer.MailFrom = tboxSmtpEmail.Text;
                mailer.MailFromName = tboxSmtpName.Text;
                mailer.LoginUser = tboxSmtpAccount.Text;
                mailer.LoginPassword = tboxSmtpPW.Text;
                // The test mail is addressed to the account's own email and name.
                mailer.MailTo = tboxSmtpEmail.Text;
                mailer.MailToName = tboxSmtpName.Text;
                // A false from Connect yields one result text, and an exception yields its
                // message. Each test has its own try, so an SMTP failure does not stop the POP3
                // test.
                if (mailer.Connect())
                {
                    mailer.Send();
                    mailer.Disconnect();
                    smtpLog = StringDecryptor.Decrypt("", 1746433714);
                }
                else
                    smtpLog = StringDecryptor.Decrypt("", 188429887);
            }
            catch (Exception x)
            {
                smtpLog = x.Message;
            }

            // POP3 계정으로 발송 테스트
            try
            {
                // The POP3 account is also tested by sending through SmtpMailer, with the server
                // taken from the POP3 address's domain.
                mailer.ServerIP = tboxPop3Email.Text.Substring(tboxPop3Email.Text.IndexOf("@") + 1);
                mailer.MailFrom = tboxPop3Email.Text;
                mailer.MailFromName = tboxPop3Name.Text;
                mailer.LoginUser = tboxPop3ID.Text;
                mailer.LoginPassword = tboxPop3PW.Text;
                mailer.MailTo = tboxPop3Email.Text;
                mailer.MailToName = tboxPop3Name.Text;
                if (mailer.Connect())
                {
                    mailer.Send();
                    mailer.Disconnect();
                    popLog = StringDecryptor.Decrypt("", 1242727702);
                }
                else
                    popLog = StringDecryptor.Decrypt("", 923953233);
            }
            catch (Exception x)
            {
                popLog = x.Message;
            }

            // Both results are joined into one message box, SMTP first.
            MessageBox.Show(StringDecryptor.Decrypt("", 1279781121) + smtpLog + StringDecryptor.Decrypt("", 1057583310) + popLog, "연결 결과", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}

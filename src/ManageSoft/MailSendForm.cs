/*
 * A bulk mail dialog: the constructor splits pipe-delimited recipient, code and name strings into
 * arrays, opens a database connection and fills the subject list and body from stored or built-in
 * templates. The send button starts or stops a background thread running a Mail.BulkMailForm,
 * which is handed the arrays, subject, body and the status, list, progress and send controls. The
 * save button writes the body back to the database under a key chosen by the subject text. Closing
 * the form re-enables the caller's button and closes the connection the constructor opened, so the
 * connection lives exactly as long as the form.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using XenoCode.User.Profile;
using XenoCode.Profiling;
namespace FlashHand.ManageSoft
{
	/// <summary>
	/// 用于邮件群发的类
	/// </summary>
	public class MailSendForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Recipient addresses, split from sTo on '|'; passed as-is with code and names to the
		/// sender, with no check that the three arrays have equal length.
		/// </summary>
		private string[] strTo;
		private string[] code;
		private string[] names;
		private string strSoft;
		/// <summary>
		/// Stays null until the first send starts; a stop request before then throws inside the try
		/// and is swallowed.
		/// </summary>
		private System.Threading.Thread mailSenderThread;
		private Mail.BulkMailForm mailSender;
		private Data.OleDbDatabase db;
		private System.Windows.Forms.Button bManageMailSend;
		private System.Windows.Forms.Button bSend;
		private System.Windows.Forms.Label lMailState;
		private System.Windows.Forms.ProgressBar pbMail;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lvMail;
		private System.Windows.Forms.ColumnHeader columnHeader0;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TextBox tbContent;
		private System.Windows.Forms.ComboBox cbSubject;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ContextMenu cmLVM;
		private System.Windows.Forms.MenuItem miDeleteLog;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bSet;
		private System.ComponentModel.Container components;

		/// <summary>
		/// 用于邮件群发的类 MailSendForm 构造函数
		/// </summary>
		public MailSendForm(string sTo, string scode, string sNames, string sSoft, ref System.Windows.Forms.Button bManageMailSend)
		{
			// Each handler brackets its body with profiling entry and exit calls keyed by a
			// per-method number.
			long profTimeMain185 = XenoCode.User.Profile.Profile.OnEntry(185);
			db = new Data.OleDbDatabase();
			components = null;

			InitializeComponent();
			
			// Must come after the database object is created and before any template lookup below;
			// MailSend_Closed does the matching Disconnect.
			db.Connect();

			strTo = sTo.Split('|');
			code = scode.Split('|');
			names = sNames.Split('|');
			this.bManageMailSend = bManageMailSend;
			// The count is one less than the array length, so a trailing '|' is not counted:
			// "a|b|" splits into 3 parts and shows 2.
			lMailState.Text = "独立发送 共计" + (strTo.Length-1);
			strSoft=sSoft;
			// A stored body wins; an empty result falls back to a default built by putting strSoft
			// between fixed fragments.
			string str = db.GetTrimmedValueByCode(FlashHand.Data.StringDecryptor.Decrypt("==",1921117293));
			if (str!="")
				tbContent.Text = str;
			else
				tbContent.Text = FlashHand.Data.StringDecryptor.Decrypt("==",1923357553)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",809525623)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1304347423);
			
			// Both subject choices start with strSoft, which is what the substring tests in the
			// handlers below match against.
			cbSubject.Items.Add(this.strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",721907671));
			cbSubject.Items.Add(this.strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1116126828));
			cbSubject.Text = strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1466331301);
			XenoCode.User.Profile.Profile.OnExit(profTimeMain185);
		}
		protected override void Dispose(bool disposing)
		{
			long profTimeMain186 = XenoCode.User.Profile.Profile.OnEntry(186);
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
			XenoCode.User.Profile.Profile.OnExit(profTimeMain186);
		}
		/// <summary>
		/// 用于邮件群发的类 MailSendForm 初始化方法
		/// </summary>
		private void InitializeComponent()
		{
			long profTimeMain187 = XenoCode.User.Profile.Profile.OnEntry(187);
			this.bSend = new System.Windows.Forms.Button();
			this.lMailState = new System.Windows.Forms.Label();
			this.pbMail = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.lvMail = new System.Windows.Forms.ListView();
			this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.cmLVM = new System.Windows.Forms.ContextMenu();
			this.miDeleteLog = new System.Windows.Forms.MenuItem();
			this.tbContent = new System.Windows.Forms.TextBox();
			this.cbSubject = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.bCancel = new System.Windows.Forms.Button();
			this.bSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bSend
			// 
			this.bSend.Location = new System.Drawing.Point(488, 355);
			this.bSend.Name = "bSend";
			this.bSend.Size = new System.Drawing.Size(104, 23);
			this.bSend.TabIndex = 205;
			this.bSend.Text = "开始发送(&E)";
			this.bSend.Click += new System.EventHandler(this.bSend_Click);
			// 
			// lMailState
			// 
			this.lMailState.AutoSize = true;
			this.lMailState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lMailState.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lMailState.Location = new System.Drawing.Point(19, 364);
			this.lMailState.Name = "lMailState";
			this.lMailState.Size = new System.Drawing.Size(56, 15);
			this.lMailState.TabIndex = 204;
			this.lMailState.Text = "独立发送";
			// 
			// pbMail
			// 
			this.pbMail.Location = new System.Drawing.Point(96, 200);
			this.pbMail.Name = "pbMail";
			this.pbMail.Size = new System.Drawing.Size(499, 19);
			this.pbMail.TabIndex = 203;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(24, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 15);
			this.label2.TabIndex = 202;
			this.label2.Text = "邮件进度";
			// 
			// lvMail
			// 
			this.lvMail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					 this.columnHeader0,
																					 this.columnHeader1,
																					 this.columnHeader2});
			this.lvMail.ContextMenu = this.cmLVM;
			this.lvMail.FullRowSelect = true;
			this.lvMail.GridLines = true;
			this.lvMail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMail.Location = new System.Drawing.Point(19, 232);
			this.lvMail.Name = "lvMail";
			this.lvMail.Size = new System.Drawing.Size(576, 112);
			this.lvMail.TabIndex = 201;
			this.lvMail.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader0
			// 
			this.columnHeader0.Text = "发送状态";
			this.columnHeader0.Width = 80;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "用户";
			this.columnHeader1.Width = 175;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "邮件地址";
			this.columnHeader2.Width = 400;
			// 
			// cmLVM
			// 
			this.cmLVM.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.miDeleteLog});
			// 
			// miDeleteLog
			// 
			this.miDeleteLog.Index = 0;
			this.miDeleteLog.Text = "清除发送记录";
			this.miDeleteLog.Click += new System.EventHandler(this.miDeleteLog_Click);
			// 
			// tbContent
			// 
			this.tbContent.AcceptsReturn = true;
			this.tbContent.AcceptsTab = true;
			this.tbContent.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tbContent.Location = new System.Drawing.Point(96, 48);
			this.tbContent.MaxLength = 254;
			this.tbContent.Multiline = true;
			this.tbContent.Name = "tbContent";
			this.tbContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbContent.Size = new System.Drawing.Size(499, 140);
			this.tbContent.TabIndex = 200;
			this.tbContent.Text = "";
			// 
			// cbSubject
			// 
			this.cbSubject.Location = new System.Drawing.Point(96, 16);
			this.cbSubject.Name = "cbSubject";
			this.cbSubject.Size = new System.Drawing.Size(499, 20);
			this.cbSubject.TabIndex = 206;
			this.cbSubject.Text = "";
			this.cbSubject.SelectedIndexChanged += new System.EventHandler(this.cbSubject_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(16, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 15);
			this.label3.TabIndex = 207;
			this.label3.Text = "邮件内容";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(16, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 15);
			this.label4.TabIndex = 208;
			this.label4.Text = "邮件主题";
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(408, 355);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(72, 23);
			this.bCancel.TabIndex = 209;
			this.bCancel.Text = "取 消(&C)";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bSet
			// 
			this.bSet.Location = new System.Drawing.Point(16, 168);
			this.bSet.Name = "bSet";
			this.bSet.Size = new System.Drawing.Size(72, 20);
			this.bSet.TabIndex = 210;
			this.bSet.Text = "保存设置";
			this.bSet.Click += new System.EventHandler(this.bSet_Click);
			// 
			// MailSendForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(607, 390);
			this.Controls.Add(this.bSet);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbSubject);
			this.Controls.Add(this.bSend);
			this.Controls.Add(this.lMailState);
			this.Controls.Add(this.pbMail);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lvMail);
			this.Controls.Add(this.tbContent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MailSendForm";
			this.Text = "群发邮件";
			this.Closed += new System.EventHandler(this.MailSend_Closed);
			this.ResumeLayout(false);
			XenoCode.User.Profile.Profile.OnExit(profTimeMain187);
		}
		/// <summary>
		/// 用于邮件群发的类 MailSendForm 功能方法
		/// </summary>
		private void cbSubject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			long profTimeMain188 = XenoCode.User.Profile.Profile.OnEntry(188);
			string str="";
			// The subject text picks which stored template to load; a subject containing neither
			// marker leaves the body as it is.
			if (cbSubject.Text.IndexOf(FlashHand.Data.StringDecryptor.Decrypt("==",820579663))!=-1)
			{
				str=db.GetTrimmedValueByCode(FlashHand.Data.StringDecryptor.Decrypt("==",1940583547));
				if (str!="")
					tbContent.Text = str;
				else
					tbContent.Text = FlashHand.Data.StringDecryptor.Decrypt("==",1733940047)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1569798201)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1335030624);
			}
			else
				if (cbSubject.Text.IndexOf(FlashHand.Data.StringDecryptor.Decrypt("==",1815752752))!=-1)
				{
					str=db.GetTrimmedValueByCode(FlashHand.Data.StringDecryptor.Decrypt("==",590431390));
					if (str!="")
						tbContent.Text = str;
					else
					{
						tbContent.Text = FlashHand.Data.StringDecryptor.Decrypt("==",317783583)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",1328942091)+strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",562173788);
						XenoCode.User.Profile.Profile.OnExit(profTimeMain188);
					}
				}
		}
		private void bSend_Click(object sender, System.EventArgs e)
		{
			long profTimeMain189 = XenoCode.User.Profile.Profile.OnEntry(189);
			// The button caption doubles as the run state: when it matches the running label, this
			// click stops the send instead of starting one.
			if (this.bSend.Text==FlashHand.Data.StringDecryptor.Decrypt("==",1308710110))
			{
				try
				{
					// Thread.Interrupt only takes effect when the thread blocks in a wait, sleep
					// or join, so sending may go on until it next blocks.
					mailSenderThread.Interrupt();
					mailSender = null;
				}
				catch {}
				bSend.Text = FlashHand.Data.StringDecryptor.Decrypt("==",1178335850);
				lMailState.Text = FlashHand.Data.StringDecryptor.Decrypt("==",1180807373);				
			}
			else if (this.cbSubject.Text.Trim().Equals("") || this.tbContent.Text.Trim().Equals(""))
				MessageBox.Show(FlashHand.Data.StringDecryptor.Decrypt("==",1689738852), FlashHand.Data.StringDecryptor.Decrypt("==",1368221812), MessageBoxButtons.OK, MessageBoxIcon.Error);				
			else
			{
				mailSender = new Mail.BulkMailForm();
				// When LoadAccounts fails, an error is shown and no thread is created.
				if (mailSender.LoadAccounts())
				{
					int nIndex;
					// Index 0 only when the subject exactly equals strSoft plus one fixed suffix;
					// any other text, including a typed subject, gives 1.
					nIndex = cbSubject.Text==strSoft+FlashHand.Data.StringDecryptor.Decrypt("==",2089421925)?0:1;
					mailSender.InitializeBatch(strTo,code,names,nIndex,cbSubject.Text,tbContent.Text,ref lMailState,ref lvMail,ref pbMail,ref bSend);					
					bSend.Text = FlashHand.Data.StringDecryptor.Decrypt("==",1977498882);
					// Sending runs off the UI thread so the dialog stays responsive while the
					// passed controls show progress.
					mailSenderThread = new Thread(new ThreadStart(mailSender.StartMergedSending));
					mailSenderThread.Start();					
				}
				else
				{
					MessageBox.Show(FlashHand.Data.StringDecryptor.Decrypt("==",1642993674), FlashHand.Data.StringDecryptor.Decrypt("==",1289120387), MessageBoxButtons.OK, MessageBoxIcon.Error);
				XenoCode.User.Profile.Profile.OnExit(profTimeMain189);
				}
			}
		}

		private void MailSend_Closed(object sender, System.EventArgs e)
		{
			long profTimeMain190 = XenoCode.User.Profile.Profile.OnEntry(190);
			// The button was passed in by ref and stored at construction, so the caller's own
			// control is re-enabled here.
			bManageMailSend.Enabled = true;
			db.Disconnect();
			XenoCode.User.Profile.Profile.OnExit(profTimeMain190);
		}

		private void miDeleteLog_Click(object sender, System.EventArgs e)
		{
			long profTimeMain191 = XenoCode.User.Profile.Profile.OnEntry(191);
			// Clears only the displayed send log; the recipient arrays and any running send are
			// untouched.
			lvMail.Items.Clear();
			XenoCode.User.Profile.Profile.OnExit(profTimeMain191);
		}

		private void bCancel_Click(object sender, System.EventArgs e)
		{
			long profTimeMain192 = XenoCode.User.Profile.Profile.OnEntry(192);
			this.Close();
			XenoCode.User.Profile.Profile.OnExit(profTimeMain192);
		}

		private void bSet_Click(object sender, System.EventArgs e)
		{
			long profTimeMain193 = XenoCode.User.Profile.Profile.OnEntry(193);
			// The same subject-substring test as the subject handler chooses the storage key, so a
			// saved body is what that handler reloads.
			if (cbSubject.Text.IndexOf(FlashHand.Data.StringDecryptor.Decrypt("==",334145321))!=-1)
			{
				db.ExecuteStatementPair(tbContent.Text,FlashHand.Data.StringDecryptor.Decrypt("==",2137950559));
				MessageBox.Show("保存成功！","群发提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
				if (cbSubject.Text.IndexOf(FlashHand.Data.StringDecryptor.Decrypt("==",416550115))!=-1)
				{
					db.ExecuteStatementPair(tbContent.Text,FlashHand.Data.StringDecryptor.Decrypt("==",2064681125));
					MessageBox.Show("保存成功！","群发提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("请选择“邮件主题”进行设置！","群发提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
					XenoCode.User.Profile.Profile.OnExit(profTimeMain193);
				}
		}
	}
}

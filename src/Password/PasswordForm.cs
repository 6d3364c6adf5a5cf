/*
 * A dialog for changing the stored system password. The constructor opens an OleDbDatabase and
 * reads the value stored under "Promise" into enpwdstr. Clicking OK, or pressing Enter in the
 * confirm box, runs ChangePassword. That method checks the Base64 of the typed old password
 * against enpwdstr, then checks that the two new entries match, and only then writes the Base64 of
 * the new password back through ExecutePair.
 */
namespace FlashHand.Password
{
	using FlashHand.Data;
	using FlashHand.Other;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class PasswordForm : Form
	{
		private string enpwdstr;
		private OleDbDatabase myDB;
		private GroupBox grpPwd;
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtOrigPwd;
		private TextBox txtNewPwd;
		private TextBox txtConfirmNewPwd;
		private Button btnOK;
		private Button btnCancel;
		private Container m_components;

		public PasswordForm()
		{
			this.m_components = null;
			this.InitializeComponent();
			this.myDB = new OleDbDatabase();
			this.myDB.Connect();
			// The value is read only once, here, so enpwdstr does not see changes made after the
			// form opens.
			this.enpwdstr = this.myDB.GetTrimmedValue("Promise");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.m_components != null))
			{
				this.m_components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.ChangePassword();
		}

		private void InitializeComponent()
		{
			this.grpPwd = new GroupBox();
			this.txtConfirmNewPwd = new TextBox();
			this.txtNewPwd = new TextBox();
			this.txtOrigPwd = new TextBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.grpPwd.SuspendLayout();
			base.SuspendLayout();
			this.grpPwd.Controls.Add(this.txtConfirmNewPwd);
			this.grpPwd.Controls.Add(this.txtNewPwd);
			this.grpPwd.Controls.Add(this.txtOrigPwd);
			this.grpPwd.Controls.Add(this.label3);
			this.grpPwd.Controls.Add(this.label2);
			this.grpPwd.Controls.Add(this.label1);
			this.grpPwd.Location = new Point(0x13, 0x13);
			this.grpPwd.Name = "txtNewPwd2";
			this.grpPwd.Size = new Size(0x1a7, 0x74);
			this.grpPwd.TabIndex = 0;
			this.grpPwd.TabStop = false;
			this.txtConfirmNewPwd.Location = new Point(0x74, 0x4f);
			this.txtConfirmNewPwd.MaxLength = 20;
			this.txtConfirmNewPwd.Name = "txtConfirmNewPwd";
			this.txtConfirmNewPwd.PasswordChar = '●';
			this.txtConfirmNewPwd.Size = new Size(0x11c, 0x15);
			this.txtConfirmNewPwd.TabIndex = 5;
			this.txtConfirmNewPwd.Text = "";
			this.txtConfirmNewPwd.KeyPress += new KeyPressEventHandler(this.txtConfirmNewPwd_OnkeyPress);
			this.txtNewPwd.Location = new Point(0x74, 0x33);
			this.txtNewPwd.MaxLength = 20;
			this.txtNewPwd.Name = "txtNewPwd";
			this.txtNewPwd.PasswordChar = '●';
			this.txtNewPwd.Size = new Size(0x11c, 0x15);
			this.txtNewPwd.TabIndex = 4;
			this.txtNewPwd.Text = "";
			this.txtOrigPwd.Location = new Point(0x74, 0x17);
			this.txtOrigPwd.MaxLength = 20;
			this.txtOrigPwd.Name = "txtOrigPwd";
			this.txtOrigPwd.PasswordChar = '●';
			this.txtOrigPwd.Size = new Size(0x11c, 0x15);
			this.txtOrigPwd.TabIndex = 3;
			this.txtOrigPwd.Text = "";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(0x1d, 0x54);
			this.label3.Name = "确认新密码：";
			this.label3.Size = new Size(60, 0x11);
			this.label3.TabIndex = 2;
			this.label3.Text = "确认新密码：";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(0x1d, 0x38);
			this.label2.Name = "输入新密码：";
			this.label2.Size = new Size(60, 0x11);
			this.label2.TabIndex = 1;
			this.label2.Text = "输入新密码：";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(0x1d, 0x1c);
			this.label1.Name = "输入原密码：";
			this.label1.Size = new Size(60, 0x11);
			this.label1.TabIndex = 0;
			this.label1.Text = "输入原密码：";
			this.btnOK.Location = new Point(0x155, 0x95);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(0x65, 0x18);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定添加";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(20, 0x95);
			this.btnCancel.Name = "btnChancel";
			this.btnCancel.Size = new Size(0x65, 0x18);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消修改";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new Size(6, 14);
			base.ClientSize = new Size(460, 0xb9);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.grpPwd);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmpwd";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "FlashHand V3.8-Home 系统密码验证";
			this.grpPwd.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void ChangePassword()
		{
			// The check compares Base64 text on both sides, so the stored value must hold the same
			// Base64 form; an empty entry is encoded and compared like any other.
			if (this.enpwdstr != Base64Helper.EncodeBase64(this.txtOrigPwd.Text))
			{
				MessageBox.Show("输入的原系统密码有误！请重新输入！", "验证错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtOrigPwd.Focus();
				this.txtOrigPwd.SelectAll();
			}
			else if (this.txtNewPwd.Text != this.txtConfirmNewPwd.Text)
			{
				MessageBox.Show("输入的新密码和确认密码不一致，请重新输入！", "验证错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtConfirmNewPwd.Focus();
				this.txtConfirmNewPwd.SelectAll();
			}
			else if (this.myDB.ExecutePair(Base64Helper.EncodeBase64(this.txtConfirmNewPwd.Text), "Promise"))
			{
				MessageBox.Show("系统密码更新成功，请用新密码重新运行本系统！", "系统信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				base.Close();
			}
		}

		private void txtConfirmNewPwd_OnkeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter submits; e.Handled is not set, so every key still reaches the text box.
			if (e.KeyChar == '\r')
			{
				this.ChangePassword();
			}
		}
	}
}

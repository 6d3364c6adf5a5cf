/*
 * Shows and replaces an e-mail address that is stored Base64-encoded in the password column of the
 * timeconfig row with Id 11. The constructor opens an OleDbDatabase connection, held in mylink,
 * and decodes the current value into the read-only box. Submitting encodes the text in the
 * new-address box and writes it back through a parameterized update. The form closes only when
 * ExecutePair reports success. The help button starts a process for a web address and ignores any
 * failure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FlashHand.Other;
using FlashHand.Data;
using System.Diagnostics;


namespace FlashHand.RegSoft
{
	public class RegistrationForm : Form
	{
        /// <summary>
        /// Opened once in the constructor and reused by the submit handler, so both read and write
        /// go through the same connection.
        /// </summary>
        private OleDbDatabase mylink;
        private GroupBox rhfrEmail;
        private Label SJJHint;
        private Label OldAddLab;
        private Label NewAddLab;
        private TextBox EmailText;
        private TextBox NewAddText;
        private Label SJJEmailLab;
        private Button SubBut;
        private Button CanBut;
        private Button EmailHidBut;
        private System.ComponentModel.Container components = null;

		public RegistrationForm()
		{
			InitializeComponent();
            //初始化
            mylink = new OleDbDatabase();
            // Connect must run before the query below, which reads the same row that SubBut_Click
            // later updates.
            mylink.Connect();
            //显示 所登记的E-mail
            EmailText.Text = Base64Helper.DecodeBase64(mylink.GetTrimmedValue("select password from timeconfig where Id=11"));
		}
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.rhfrEmail = new System.Windows.Forms.GroupBox();
            this.SJJHint = new System.Windows.Forms.Label();
            this.SJJEmailLab = new System.Windows.Forms.Label();
            this.NewAddText = new System.Windows.Forms.TextBox();
            this.EmailText = new System.Windows.Forms.TextBox();
            this.NewAddLab = new System.Windows.Forms.Label();
            this.OldAddLab = new System.Windows.Forms.Label();
            this.SubBut = new System.Windows.Forms.Button();
            this.CanBut = new System.Windows.Forms.Button();
            this.EmailHidBut = new System.Windows.Forms.Button();
            this.rhfrEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // rhfrEmail
            // 
            this.rhfrEmail.Controls.Add(this.SJJHint);
            this.rhfrEmail.Controls.Add(this.NewAddText);
            this.rhfrEmail.Controls.Add(this.EmailText);
            this.rhfrEmail.Controls.Add(this.NewAddLab);
            this.rhfrEmail.Controls.Add(this.OldAddLab);
            this.rhfrEmail.Controls.Add(this.SJJEmailLab);
            this.rhfrEmail.Location = new System.Drawing.Point(14, 9);
            this.rhfrEmail.Name = "rhfrEmail";
            this.rhfrEmail.Size = new System.Drawing.Size(389, 173);
            this.rhfrEmail.TabIndex = 0;
            this.rhfrEmail.TabStop = false;
            // 
            // SJJHint
            // 
            this.SJJHint.Location = new System.Drawing.Point(14, 140);
            this.SJJHint.Name = "SJJHint";
            this.SJJHint.Size = new System.Drawing.Size(240, 19);
            this.SJJHint.TabIndex = 5;
            this.SJJHint.Text = "提 示:该电子邮箱将接收系统传来的邮件";
            // 
            // SJJEmailLab
            // 
            this.SJJEmailLab.Location = new System.Drawing.Point(14, 28);
            this.SJJEmailLab.Name = "SJJEmailLab";
            this.SJJEmailLab.Size = new System.Drawing.Size(360, 33);
            this.SJJEmailLab.TabIndex = 0;
            this.SJJEmailLab.Text = "收件夹地址:";
            // 
            // NewAddText
            // 
            this.NewAddText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NewAddText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.NewAddText.Location = new System.Drawing.Point(115, 103);
            this.NewAddText.MaxLength = 50;
            this.NewAddText.Name = "NewAddText";
            this.NewAddText.Size = new System.Drawing.Size(255, 21);
            this.NewAddText.TabIndex = 0;
            this.NewAddText.Text = "";
            this.NewAddText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EmailText
            // 
            this.EmailText.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.EmailText.Location = new System.Drawing.Point(115, 70);
            this.EmailText.MaxLength = 50;
            this.EmailText.Name = "EmailText";
            this.EmailText.ReadOnly = true;
            this.EmailText.Size = new System.Drawing.Size(255, 21);
            this.EmailText.TabIndex = 5;
            this.EmailText.Text = "";
            this.EmailText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NewAddLab
            // 
            this.NewAddLab.AutoSize = true;
            this.NewAddLab.Location = new System.Drawing.Point(14, 107);
            this.NewAddLab.Name = "NewAddLab";
            this.NewAddLab.Size = new System.Drawing.Size(72, 17);
            this.NewAddLab.TabIndex = 2;
            this.NewAddLab.Text = "新地址:";
            // 
            // OldAddLab
            // 
            this.OldAddLab.AutoSize = true;
            this.OldAddLab.Location = new System.Drawing.Point(14, 79);
            this.OldAddLab.Name = "OldAddLab";
            this.OldAddLab.Size = new System.Drawing.Size(72, 17);
            this.OldAddLab.TabIndex = 1;
            this.OldAddLab.Text = "当前地址:";
            // 
            // SubBut
            // 
            this.SubBut.Location = new System.Drawing.Point(317, 196);
            this.SubBut.Name = "SubBut";
            this.SubBut.Size = new System.Drawing.Size(86, 23);
            this.SubBut.TabIndex = 1;
            this.SubBut.Text = "确定提交(&S)";
            this.SubBut.Click += new System.EventHandler(this.SubBut_Click);
            // 
            // CanBut
            // 
            this.CanBut.Location = new System.Drawing.Point(14, 196);
            this.CanBut.Name = "CanBut";
            this.CanBut.Size = new System.Drawing.Size(86, 23);
            this.CanBut.TabIndex = 2;
            this.CanBut.Text = "关 闭(&C)";
            this.CanBut.Click += new System.EventHandler(this.CanBut_Click);
            // 
            // EmailHidBut
            // 
            this.EmailHidBut.Location = new System.Drawing.Point(204, 196);
            this.EmailHidBut.Name = "EmailHidBut";
            this.EmailHidBut.Size = new System.Drawing.Size(106, 23);
            this.EmailHidBut.TabIndex = 3;
            this.EmailHidBut.Text = "帮 助(&H)>>";
            this.EmailHidBut.Click += new System.EventHandler(this.EmailHidBut_Click);
            // 
            // RegistrationForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(415, 232);
            this.Controls.Add(this.EmailHidBut);
            this.Controls.Add(this.CanBut);
            this.Controls.Add(this.SubBut);
            this.Controls.Add(this.rhfrEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登记E-mail";
            this.rhfrEmail.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// 关 闭
        /// </summary>
        private void CanBut_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 修改新地址
        /// </summary>
        private void SubBut_Click(object sender, System.EventArgs e)
        {
            if (mylink.ExecutePair(Base64Helper.EncodeBase64(NewAddText.Text), "update timeconfig set password=? where Id=11"))
            {
                System.Windows.Forms.MessageBox.Show("修改地址成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// 帮 助
        /// </summary>
        private void EmailHidBut_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from starting the process is swallowed, so the form just stays
                // open.
                Process.Start("http://www.softhelp.example/") ;
            }
                catch
            {
            }
                    
        }
    }
}

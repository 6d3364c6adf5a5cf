/*
 * Shows a fixed-size dialog, centered on screen, with a notice, a hint and an orange info line,
 * plus three buttons: one exits the whole application, one opens a purchase web page in the
 * default browser, and one brings the owning window forward and disposes this dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace FlashHand.Login
{
	public class NoticeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Label messageLabel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buyButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.Button updateButton;
		public NoticeForm(string sString)
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			// An empty argument blanks the info label, and any other text is appended to its
			// default text; a null argument throws here.
			if (sString.Equals(""))
				infoLabel.Text="";
			else
				infoLabel.Text+=sString;
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			groupBox= new System.Windows.Forms.GroupBox();
			hintLabel=new System.Windows.Forms.Label();
			infoLabel = new System.Windows.Forms.Label();
			messageLabel = new System.Windows.Forms.Label();
			updateButton= new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			buyButton = new System.Windows.Forms.Button();
			groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox.Controls.Add(this.hintLabel);
			groupBox.Controls.Add(this.infoLabel);
			groupBox.Controls.Add(this.messageLabel);
			groupBox.Location = new System.Drawing.Point(12, 8);
			groupBox.Name = "groupBox1";
			groupBox.Size = new System.Drawing.Size(396, 132);
			groupBox.TabIndex = 0;
			groupBox.TabStop = false;
			// 
			// label3
			// 
			this.hintLabel.Location = new System.Drawing.Point(12, 68);
			this.hintLabel.Name = "label3";
			this.hintLabel.Size = new System.Drawing.Size(376, 32);
			this.hintLabel.TabIndex = 2;
			this.hintLabel.Text = "或者按一下[不更新]至 另一個登入 頁面應用密碼登入!";
			// 
			// label2
			// 
			infoLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			infoLabel.Location = new System.Drawing.Point(12, 108);
			infoLabel.Name = "label2";
			infoLabel.Size = new System.Drawing.Size(370, 16);
			infoLabel.TabIndex = 1;
			infoLabel.Text = "簡易攻略裝載.";
			// 
			// label1
			// 
			messageLabel.Location = new System.Drawing.Point(12, 28);
			messageLabel.Name = "label1";
			messageLabel.Size = new System.Drawing.Size(376, 32);
			messageLabel.TabIndex = 0;
			messageLabel.Text = "很抱歉 目前的密碼已失效! ";
			// 
			// btnUpdate
			// 
			this.updateButton.Location = new System.Drawing.Point(336, 148);
			this.updateButton.Name = "btnUpdate";
			this.updateButton.Size = new System.Drawing.Size(72, 25);
			this.updateButton.TabIndex = 1;
			this.updateButton.Text = "更新啟動";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// btnCancel
			// 
			cancelButton.Location = new System.Drawing.Point(12, 148);
			cancelButton.Name = "btnCancel";
			cancelButton.Size = new System.Drawing.Size(80, 24);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "退出程式";
			cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// btnBuy
			// 
			buyButton.Location = new System.Drawing.Point(232, 148);
			buyButton.Name = "btnBuy";
			buyButton.Size = new System.Drawing.Size(96, 24);
			buyButton.TabIndex = 3;
			buyButton.Text = "購買會員密碼...";
			buyButton.Click += new System.EventHandler(this.buyButton_Click);
			// 
			// LoginForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(418, 183);
			this.Controls.Add(this.buyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Downheaven v.5 : 昇級或離開程式!";
			groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			//離開程式
			System.Windows.Forms.Application.Exit();
		}

		private void updateButton_Click(object sender, System.EventArgs e)
		{
			// The form must be shown with a MainForm as its Owner, or this cast or the Activate
			// call fails.
			FlashHand.MainForm ow=(FlashHand.MainForm)this.Owner;
			ow.Activate();
			this.Dispose();
		}

		private void buyButton_Click(object sender, System.EventArgs e)
		{
			//參加會員
			Process.Start("http://www.shop.example/firstn.htm");
		}
	}
}

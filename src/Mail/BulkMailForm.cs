/*
 * Sends one SMTP message to each recipient of a prepared batch and records each result in a
 * ListView, ProgressBar and Label. LoadAccounts must succeed first, because it fills the account
 * array that StartMergedSending reads at indices 0 to 3. InitializeBatch stores the recipients,
 * codes, names, text and controls, and saves the button's current text. StartMergedSending passes
 * every UI change through bSend.Invoke, which runs it on the thread that owns the button.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FlashHand.Data;
using FlashHand.Other;

namespace FlashHand.Mail
{
	/// <summary>
	/// Sends MailSendForm's batch, one message to each address, through the saved SMTP account.
	/// </summary>
	public class BulkMailForm
	{
		private string[] account;
		private string[] strTo;
		private string[] code;
		private string[] names;
		private string subject;
		private string content;
		private string buttonText;
		private Label lMailState;
		private ListView lvMail;
		private ProgressBar pbMail;
		private Button bSend;

		/// <summary>
		/// Reads the SMTP account that AccountSettingsForm saves: e-mail|name|account|password
		/// </summary>
		public bool LoadAccounts()
		{
			try
			{
				OleDbDatabase db = new OleDbDatabase();
				db.Connect();
				string smtp = db.GetRawValue("SMTPACCOUNT");
				// An empty setting, or any exception, leaves account unset and returns false.
				if (smtp != "")
				{
					account = Base64Helper.DecodeBase64(smtp).Split('|');
					return true;
				}
			}
			catch {}
			return false;
		}

		public void InitializeBatch(string[] sTo, string[] scode, string[] sNames, int nIndex, string sSubject, string sContent,
			ref Label lState, ref ListView lvLog, ref ProgressBar pbProgress, ref Button bSend)
		{
			strTo = sTo;
			code = scode;
			names = sNames;
			subject = sSubject;
			content = sContent;
			lMailState = lState;
			lvMail = lvLog;
			pbMail = pbProgress;
			this.bSend = bSend;
			buttonText = bSend.Text;
		}

		public void StartMergedSending()
		{
			// every address of the batch is followed by '|'
			int count = strTo.Length - 1;
			try
			{
				bSend.Invoke((MethodInvoker)delegate { pbMail.Maximum = count; pbMail.Value = 0; });
				// With strTo {"a","b",""}, count is 2, so the trailing empty entry is never
				// mailed.
				for (int i = 0; i < count; i++)
				{
					SmtpMailer mailer = new SmtpMailer();
					// The server is whatever follows '@' in the sender address, so "user@host"
					// gives "host". With no '@', IndexOf returns -1 and the whole address is used.
					mailer.ServerIP = account[0].Substring(account[0].IndexOf("@") + 1);
					mailer.MailFrom = account[0];
					mailer.MailFromName = account[1];
					mailer.LoginUser = account[2];
					mailer.LoginPassword = account[3];
					mailer.MailTo = strTo[i];
					mailer.MailToName = names[i];
					mailer.MailTitle = subject;
					mailer.MailBody = names[i] + "\r\n\r\n" + content + "\r\n\r\n" + code[i];
					// The row keeps this failure text when Connect returns false.
					string state = "失败";
					if (mailer.Connect())
					{
						mailer.Send();
						mailer.Disconnect();
						state = "成功";
					}
					// Sent is the 1-based progress value, so the label reads "1/2" after the first
					// message.
					int sent = i + 1;
					string[] row = new string[] { state, names[i], strTo[i] };
					bSend.Invoke((MethodInvoker)delegate
					{
						lvMail.Items.Add(new ListViewItem(row));
						pbMail.Value = sent;
						lMailState.Text = "独立发送 " + sent + "/" + count;
					});
				}
			}
			catch (ThreadInterruptedException)
			{
			}
			// Restores the button text saved by InitializeBatch. This also runs when an interrupt
			// ends the loop early.
			bSend.Invoke((MethodInvoker)delegate { bSend.Text = buttonText; });
		}
	}
}

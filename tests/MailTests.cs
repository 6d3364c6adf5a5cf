/*
 * Drives the mail code against the stub SMTP server: SmtpMailer directly, the account settings
 * form's field checks and connection test, and the bulk mail form's merged sending. Each test
 * starts with the server's folder emptied and reads back the raw messages the stub stored, to
 * check envelope, headers and body. Forms are worked through the Forms helpers, which reach their
 * private controls and close the dialogs they open.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FlashHand.Mail;
using Xunit;

namespace FlashHand.Tests
{
    /// <summary>
    /// Joins the shared stub server fixture, which xUnit passes to the constructor.
    /// </summary>
    [Collection("smtp")]
    public class MailTests
    {
        private readonly SmtpServer server;

        /// <summary>
        /// xUnit builds a new instance for each test, so this clearing runs before every test and
        /// each test counts only its own messages.
        /// </summary>
        public MailTests(SmtpServer server)
        {
            this.server = server;
            foreach (string file in Directory.GetFiles(server.Folder))
                File.Delete(file);
        }

        /// <summary>
        /// The port is left at the mailer's default, and "tester" is the account the stub was
        /// started with.
        /// </summary>
        private static SmtpMailer Mailer(string password)
        {
            SmtpMailer mailer = new SmtpMailer();
            mailer.ServerIP = "127.0.0.1";
            mailer.LoginUser = "tester";
            mailer.LoginPassword = password;
            return mailer;
        }

        [Fact]
        public void ConnectLogsInWithTheRightAccountOnly()
        {
            Assert.False(Mailer("wrong").Connect());
            // Port 0 makes the system pick a free port, and stopping the listener leaves a port
            // where nothing listens, so the connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            SmtpMailer nowhere = Mailer("secret");
            nowhere.ServerPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Assert.False(nowhere.Connect());
            Assert.True(Mailer("secret").Connect());
        }

        [Fact]
        public void SendDeliversTheMessageWithItsAttachment()
        {
            string file = Path.Combine(Path.GetTempPath(), "flashhand-report.txt");
            File.WriteAllText(file, new string('r', 1000));
            SmtpMailer mailer = Mailer("secret");
            mailer.MailFrom = "shop@localhost";
            mailer.MailFromName = "Shop";
            mailer.MailTo = "ann@localhost";
            mailer.MailToName = "Ann";
            mailer.MailBody = "Your order is on its way.";
            mailer.Files.Add(new SmtpMailer.MailAttachment(file));
            Assert.True(mailer.Connect());
            mailer.Send();
            mailer.Disconnect();

            // Assert.Single also returns the one message for the checks below.
            string message = Assert.Single(this.server.Messages());
            // The stored file opens with the envelope sender and recipient, ahead of the message's
            // own headers.
            Assert.StartsWith("X-Mail-From: shop@localhost\r\nX-Rcpt-To: ann@localhost\r\n", message);
            Assert.Contains("From: Shop <shop@localhost>", message);
            Assert.Contains("To: Ann <ann@localhost>", message);
            Assert.Contains("Your order is on its way.", message);
            // The attachment is named by its file name alone, and its 1000 bytes encode to 1336
            // Base64 characters: seventeen lines of 76 and a last line of 44, which must end in
            // CRLF.
            Assert.Contains("filename=flashhand-report.txt", message);
            // in lines of 76 characters
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks) + "\r\n", message);
        }

        private static AccountSettingsForm Settings(string email, string account, string password)
        {
            AccountSettingsForm form = null;
            // it reads the saved accounts as it opens, and the database's message is closed here
            Forms.Dialogs(() => form = new AccountSettingsForm());
            // The SMTP and POP3 groups get the same values; only the names of their account boxes
            // differ, "Account" against "ID".
            foreach (string prefix in new[] { "tboxSmtp", "tboxPop3" })
            {
                Forms.Get<TextBox>(form, prefix + "Email").Text = email;
                Forms.Get<TextBox>(form, prefix + (prefix == "tboxSmtp" ? "Account" : "ID")).Text = account;
                Forms.Get<TextBox>(form, prefix + "PW").Text = password;
            }
            return form;
        }

        [Fact]
        public void AccountSettingsCheckTheFieldsAndNameTheSender()
        {
            // The empty password is what the field check has to catch.
            AccountSettingsForm form = Settings("tester@localhost", "tester", "");
            // Filling the address and account also fills the sender's name box, which the test
            // never sets.
            Assert.Equal("tester", Forms.Get<TextBox>(form, "tboxSmtpName").Text);
            // the address type that it loads (none saved: the first) is shown in its own list
            Forms.Dialogs(form.Show);
            Assert.Equal("email@gmail.com", Forms.Get<ComboBox>(form, "cboxSmtpAddressType").Text);
            // Exactly one error box is shown, and Dialogs closes it so that the click handler can
            // return.
            Assert.Equal(new[] { "MessageBoxForm|오류 메세지|계정 관리 항목에 모두 값을 넣어 주세요." },
                Forms.Dialogs(() => Forms.Call(form, "btnTest_Click", null, EventArgs.Empty)));

            // The address has no '@' while every other field is filled, the names included, so
            // only the address rule can fail.
            form = Settings("tester.localhost", "tester", "secret");
            Forms.Get<TextBox>(form, "tboxSmtpName").Text = "tester";
            Forms.Get<TextBox>(form, "tboxPop3Name").Text = "tester";
            Assert.Equal(new[] { "MessageBoxForm|오류 메세지|이메일 주소 형식이 맞지 않습니다." },
                Forms.Dialogs(() => Forms.Call(form, "btnTest_Click", null, EventArgs.Empty)));
            // Neither refused click sent any mail.
            Assert.Empty(this.server.Messages());
        }

        [Fact]
        public void ConnectionTestSendsThroughTheServerOfTheAddress()
        {
            AccountSettingsForm form = Settings("tester@localhost", "tester", "secret");
            // The click ends in exactly one dialog and leaves two stored messages, each from the
            // account's address under the name the form filled in.
            Assert.Single(Forms.Dialogs(() => Forms.Call(form, "btnTest_Click", null, EventArgs.Empty)));
            string[] messages = this.server.Messages();
            Assert.Equal(2, messages.Length);
            Assert.All(messages, message => Assert.Contains("From: tester <tester@localhost>", message));
        }

        [Fact]
        public void BulkMailSendsEachAddressItsOwnMessage()
        {
            Label state = new Label();
            ListView log = new ListView();
            ProgressBar progress = new ProgressBar();
            Button button = new Button();
            button.Text = "开始发送(&E)";
            // Reading Handle creates the button's native window before the form takes the button.
            IntPtr handle = button.Handle;
            BulkMailForm sender = new BulkMailForm();
            // The third entry is blank in every column and produces no message; each other row's
            // name, body and code go into its own message.
            sender.InitializeBatch(new[] { "ann@localhost", "ben@localhost", "" }, new[] { "R-1", "R-2", "" }, new[] { "Ann", "Ben", "" },
                0, "News", "New version out.", ref state, ref log, ref progress, ref button);
            // The form is expected to put back the caption it read at initialization, so this
            // change must be undone by the end.
            button.Text = "==";
            // the account as LoadAccounts reads it from the database: e-mail|name|account|password
            Forms.Set(sender, "account", new[] { "tester@localhost", "Shop", "tester", "secret" });
            // Sending is synchronous here, so the messages are stored by the time it returns.
            sender.StartMergedSending();

            string[] messages = this.server.Messages();
            Assert.Equal(2, messages.Length);
            Assert.StartsWith("X-Mail-From: tester@localhost\r\nX-Rcpt-To: ann@localhost", messages[0]);
            // Each body is the name, a blank line, the text, a blank line and the row's code.
            Assert.Contains("Ann\r\n\r\nNew version out.\r\n\r\nR-1", messages[0]);
            Assert.Contains("Ben\r\n\r\nNew version out.\r\n\r\nR-2", messages[1]);
            // Each address sent adds one log row and one progress step, and the third column of a
            // log row holds the address.
            Assert.Equal(2, log.Items.Count);
            Assert.Equal("ben@localhost", log.Items[1].SubItems[2].Text);
            Assert.Equal(2, progress.Value);
            Assert.Equal("开始发送(&E)", button.Text);
        }
    }
}

/*
 * Lets the tests reach into the program's forms by reflection and records the modal dialogs that a
 * piece of code opens. Get, Set and Call look up instance members by name on the object's runtime
 * type, so a renamed field or method fails the test at the lookup. Dialogs wraps an action in a
 * WinForms timer whose ticks arrive through whatever message loop is running, a dialog's own modal
 * loop included, so each dialog is logged and closed and the action can go on. SmtpServer starts a
 * Python SMTP stub once for the "smtp" collection and hands back the mail it stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlashHand.Tests
{
    // What the tests need of the program's forms: their private members, and the modal
    // dialogs they open, which a timer ticking in the dialog's own loop records and closes.
    internal static class Forms
    {
        /// <summary>
        /// Finds only instance fields declared on the object's runtime type, and casts the value to
        /// T.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        /// <summary>
        /// Finds public as well as non-public methods; the arguments must match the parameters as
        /// Invoke requires.
        /// </summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets a test see the form's own exception rather
                // than the reflection wrapper.
                throw e.InnerException;
            }
        }

        // Each dialog shown while the action runs, as "Type|caption|message".
        public static List<string> Dialogs(Action action)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The open forms are copied first, since closing a form removes it from
                // Application.OpenForms while it is being walked.
                foreach (Form form in new List<Form>(EachOpenForm()))
                {
                    // Non-modal forms, such as one the test showed itself, stay open and are not
                    // recorded.
                    if (!form.Modal)
                        continue;
                    // Only a form type that declares msgbox_text gives a message; any other dialog
                    // logs an empty one.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(form.GetType().Name + "|" + form.Text + "|" + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped in finally so that no dialog outside the action gets
                // closed, even when the action throws.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        private static IEnumerable<Form> EachOpenForm()
        {
            // Application.OpenForms is a non-generic collection, and this yields it as typed forms
            // for the List copy above.
            foreach (Form form in Application.OpenForms)
                yield return form;
        }
    }

    // stubs/smtp_server.py on 127.0.0.1:25 for the account tester / secret, storing into Folder.
    public sealed class SmtpServer : IDisposable
    {
        /// <summary>
        /// Each instance gets its own folder under the temp directory, so mail stored by other runs
        /// is never read.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "flashhand-mail-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public SmtpServer()
        {
            Directory.CreateDirectory(this.Folder);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output directory to the project root, trimming the trailing
            // '/' each time, since otherwise GetDirectoryName would only drop the slash.
            while (!File.Exists(Path.Combine(root, "FlashHand.csproj")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3",
                Path.Combine(root, "stubs/smtp_server.py") + " 25 " + this.Folder + " tester secret");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            this.process = Process.Start(start);
            // Reading stderr asynchronously keeps the stub from stalling on a full pipe, and the
            // lines are not kept.
            this.process.BeginErrorReadLine();
            // Probes the port every 100 ms for up to 101 attempts, about ten seconds, and rethrows
            // the last refusal if the stub never listens.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 25).Close();
                    return;
                }
                catch (SocketException)
                {
                    if (tries == 100)
                        throw;
                    Thread.Sleep(100);
                }
            }
        }

        public string[] Messages()
        {
            string[] files = Directory.GetFiles(this.Folder);
            // Sorted by path, so the order is the same on each call.
            Array.Sort(files);
            return Array.ConvertAll(files, File.ReadAllText);
        }

        public void Dispose()
        {
            this.process.Kill();
            this.process.WaitForExit();
        }
    }

    /// <summary>
    /// One SmtpServer is created before the first test of the "smtp" collection and disposed after
    /// its last; with parallel runs turned off for the assembly, tests never share port 25, the
    /// folder or the message queue at once.
    /// </summary>
    [CollectionDefinition("smtp")]
    public class SmtpCollection : ICollectionFixture<SmtpServer>
    {
    }
}

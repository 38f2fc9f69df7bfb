using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using CS_Asset_Check_MC3100_WCF;
using CSWCFServiceStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Asset_Check_MC3100_WCF.Tests
{
    // Runs a test on a UI thread of its own, against a fresh service stand-in on loopback, and
    // answers the modal forms that the program opens, in the order given.
    internal sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();
        public string Server;
        public readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "asset-check-" + Guid.NewGuid().ToString("N"));
        public ServiceHost Host;
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<string> unexpected = new List<string>();

        public CS_WCF_Service Service { get { return (CS_WCF_Service)this.Host.SingletonInstance; } }

        // Mono's Windows Forms keeps to one thread, so every test runs on this one.
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private static readonly Thread UiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            Thread thread = new Thread(() => { foreach (Action work in Work.GetConsumingEnumerable()) work(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            Work.Add(() => {
                Ui ui = new Ui();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                try {
                    System.IO.Directory.CreateDirectory(ui.Folder);
                    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                    ui.Server = "localhost:" + port;
                    ui.Host = CS_WCF_Service.Open(port, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
                    timer.Tick += delegate { ui.AnswerOpenForm(); };
                    timer.Start();
                    test(ui);
                    Assert.Empty(ui.unexpected);
                    Assert.Empty(ui.answers);
                } catch (Exception e) {
                    error = e;
                } finally {
                    timer.Stop();
                    Form1 form = My.MyProject.Forms.Form1;
                    if (form.Visible) form.Close();
                    form.Dispose();
                    timer.Dispose();
                    if (ui.Host != null) ui.Host.Close();
                    if (System.IO.Directory.Exists(ui.Folder)) System.IO.Directory.Delete(ui.Folder, true);
                    done.Set();
                }
            });
            Assert.True(UiThread.IsAlive && done.Wait(TimeSpan.FromSeconds(40)), "the test did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // The next modal form that opens gets this answer.
        public Ui Answer(Action<Form> answer)
        {
            this.answers.Enqueue(answer);
            return this;
        }

        // The next modal form is a message box: its text is kept in Messages, then it is closed.
        public Ui Reply(DialogResult result = DialogResult.OK)
        {
            return this.Answer(f => {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                this.Messages.Add(text == null ? f.GetType().Name : (string)text.GetValue(f));
                // Mono's Yes/No box closes only through its buttons.
                Button button = Find(f, result.ToString());
                if (button != null) button.PerformClick(); else f.DialogResult = result;
            });
        }

        // The server dialog is answered with the service stand-in's address.
        public Ui ChooseServer()
        {
            return this.Answer(f => { var s = (SelectServerForm)f; s.TbxServer.Text = this.Server; s.BtnOK.PerformClick(); });
        }

        // Starts the program as Main does, answering the server and user dialogs. Saves go to
        // Folder.
        public Form1 Start(string user = "U001")
        {
            this.ChooseServer().Answer(f => { var u = (InputUserForm)f; u.TbxUserID.Text = user; u.BtnOK.PerformClick(); });
            Form1 form = My.MyProject.Forms.Form1;
            form.SaveFileDialog1.InitialDirectory = this.Folder;
            form.Show();
            return form;
        }

        public static void Scan(Form1 form, string code)
        {
            typeof(Form1).GetMethod("Barcode1_OnRead", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form.Barcode1, new Symbol.Barcode.ReaderData(Symbol.Results.SUCCESS, code) });
        }

        public static DataTable Table(Form1 form, string name)
        {
            return (DataTable)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Control parent, string text)
        {
            Button button = Find(parent, text);
            Assert.NotNull(button);
            button.PerformClick();
        }

        private static Button Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls) {
                if (c is Button && c.Text.Replace("&", "") == text) return (Button)c;
                Button found = Find(c, text);
                if (found != null) return found;
            }
            return null;
        }

        private void AnswerOpenForm()
        {
            // A dialog's form may be shown again once it is hidden.
            this.seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
                if (!f.Modal || !f.Visible || !this.seen.Add(f)) continue;
                if (this.answers.Count == 0) {
                    this.unexpected.Add(f.GetType().Name);
                    f.DialogResult = DialogResult.Cancel;
                } else {
                    // Run outside Tick: Mono does not tick a timer again while its Tick runs, and
                    // an answer may open another modal form.
                    Action<Form> answer = this.answers.Dequeue();
                    f.BeginInvoke((Action)(() => answer(f)));
                }
                return;
            }
        }
    }
}

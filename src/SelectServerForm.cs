/*
 * Modal dialog for editing the server and database name that Form1 keeps in DBServer and DBName.
 * The Load handler copies Form1's current values into the two text boxes, so the dialog opens with
 * the last values used. OK writes both back, shows the shared WaitDialog and closes with
 * DialogResult.OK. Cancel closes through the button's own DialogResult and writes nothing.
 * BtnOK_Click is attached when the designer code assigns the BtnOK property.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace CS_Asset_Check_MC3100_WCF {
    /// <summary>
    /// Select Server Form: the server (host[:port]) of the web service and the database name.
    /// </summary>
    [DesignerGenerated()]
    public class SelectServerForm : System.Windows.Forms.Form {

        private IContainer components;

        private Label _Label1;
        private Label _Label2;
        private TextBox _TbxServer;
        private TextBox _TbxDBName;
        private Button _BtnOK;
        private Button _BtnCancel;

        public SelectServerForm()
        {
            // The Load handler can be attached before InitializeComponent because Load fires only
            // when the form is first shown, after the text boxes exist.
            this.Load += new System.EventHandler(this.SelectServerForm_Load);

            //This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        #region " Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions are in pixels at 96 DPI, and AutoScaleMode.Dpi scales them on
        /// screens with another DPI. The tab order runs server, database, OK, Cancel.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.TbxServer = new System.Windows.Forms.TextBox();
            this.TbxDBName = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label1.Location = new System.Drawing.Point(5, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(60, 15);
            this.Label1.Text = "Server";
            //
            //Label2
            //
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label2.Location = new System.Drawing.Point(5, 40);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(60, 15);
            this.Label2.Text = "Database";
            //
            //TbxServer
            //
            this.TbxServer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TbxServer.Location = new System.Drawing.Point(70, 9);
            this.TbxServer.Name = "TbxServer";
            this.TbxServer.Size = new System.Drawing.Size(160, 19);
            this.TbxServer.TabIndex = 0;
            //
            //TbxDBName
            //
            this.TbxDBName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TbxDBName.Location = new System.Drawing.Point(70, 37);
            this.TbxDBName.Name = "TbxDBName";
            this.TbxDBName.Size = new System.Drawing.Size(160, 19);
            this.TbxDBName.TabIndex = 1;
            //
            //BtnOK
            //
            this.BtnOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnOK.Location = new System.Drawing.Point(100, 68);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(60, 26);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "OK";
            //
            //BtnCancel
            //
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.Location = new System.Drawing.Point(170, 68);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(60, 26);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            //
            //SelectServerForm
            //
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(240, 102);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.TbxServer);
            this.Controls.Add(this.TbxDBName);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectServerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Server";
            this.ResumeLayout(false);
        }

        internal virtual Label Label1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual Label Label2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal virtual TextBox TbxServer {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TbxServer; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TbxServer = value; }
        }

        internal virtual TextBox TbxDBName {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TbxDBName; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TbxDBName = value; }
        }

        internal virtual Button BtnOK {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnOK; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Assigning a new button moves the Click handler from the old button to the new
                // one. The freshly made delegate removes the old one because delegates for the
                // same method and target compare equal.
                System.EventHandler h = new System.EventHandler(this.BtnOK_Click);
                if (_BtnOK != null) { _BtnOK.Click -= h; }
                _BtnOK = value;
                if (_BtnOK != null) { _BtnOK.Click += h; }
            }
        }

        internal virtual Button BtnCancel {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnCancel; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BtnCancel = value; }
        }

        #endregion

        //Event     : Load Form (Server and Database from Form1)
        private void SelectServerForm_Load(object sender, System.EventArgs e)
        {
            // Reading My.MyProject.Forms.Form1 creates a Form1 if none exists or the stored one is
            // disposed, so the boxes may show a new instance's initial values.
            this.TbxServer.Text = My.MyProject.Forms.Form1.DBServer;
            this.TbxDBName.Text = My.MyProject.Forms.Form1.DBName;
        }

        //Button (BtnOK) : Keep Server and Database in Form1, then show the Please Wait Form.
        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            // Both values are stored as typed, with no check, so an empty server or database name
            // is accepted and passed on to Form1.
            My.MyProject.Forms.Form1.DBServer = this.TbxServer.Text;
            My.MyProject.Forms.Form1.DBName = this.TbxDBName.Text;
            // Form1 closes the Please Wait Form once the user list is loaded.
            My.MyProject.Forms.WaitDialog.Show();
            // Refresh paints the wait dialog at once instead of leaving its drawing to a later
            // pass of the message loop.
            My.MyProject.Forms.WaitDialog.Refresh();
            // On a modal form, setting DialogResult ends ShowDialog with OK and hides the form.
            this.DialogResult = DialogResult.OK;
        }
    }
}

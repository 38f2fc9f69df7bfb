/*
 * Modal dialog that asks for a user ID and accepts it only when Form1.UserList contains it, so
 * that list must be filled before the form is shown. The designer code builds a label, a text box
 * and OK and Cancel buttons. Assigning the BtnOK property wires BtnOK_Click to the button. On OK
 * the handler stores the ID in Form1.UserID, shows the shared WaitDialog and sets DialogResult to
 * OK. Cancel closes through the button's own DialogResult and changes nothing in Form1.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CS_Asset_Check_MC3100_WCF {
    /// <summary>
    /// Input User Form: the checker's User ID, accepted only when it is in Form1.UserList.
    /// </summary>
    [DesignerGenerated()]
    public class InputUserForm : System.Windows.Forms.Form {

        private IContainer components;

        private Label _Label1;
        private TextBox _TbxUserID;
        private Button _BtnOK;
        private Button _BtnCancel;

        public InputUserForm()
        {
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
        /// screens with another DPI.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.TbxUserID = new System.Windows.Forms.TextBox();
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
            this.Label1.Text = "User ID";
            //
            //TbxUserID
            //
            this.TbxUserID.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TbxUserID.Location = new System.Drawing.Point(70, 9);
            this.TbxUserID.Name = "TbxUserID";
            this.TbxUserID.Size = new System.Drawing.Size(160, 19);
            this.TbxUserID.TabIndex = 0;
            //
            //BtnOK
            //
            this.BtnOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnOK.Location = new System.Drawing.Point(100, 40);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(60, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            //
            //BtnCancel
            //
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.Location = new System.Drawing.Point(170, 40);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(60, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            //
            //InputUserForm
            //
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(240, 74);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TbxUserID);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InputUserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checker";
            this.ResumeLayout(false);
        }

        internal virtual Label Label1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual TextBox TbxUserID {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TbxUserID; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TbxUserID = value; }
        }

        internal virtual Button BtnOK {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnOK; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Assigning a new button moves the Click handler from the old button to the new
                // one. Removing with a freshly made delegate works because delegates for the same
                // method and target compare equal, so the handler is never attached twice.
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

        //Button (BtnOK) : Check User ID in Form1.UserList, keep it in Form1, then show the Please Wait Form.
        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            // A refused ID leaves the form open for another try.
            if (this.TbxUserID.Text == "") {
                Interaction.MsgBox("Please Input User ID.");
                return;
            }
            // The text is looked up exactly as typed, with no trimming, so spaces around the ID
            // become part of the value passed to Contains.
            if (!My.MyProject.Forms.Form1.UserList.Contains(this.TbxUserID.Text)) {
                Interaction.MsgBox("User ID not found.");
                return;
            }

            // The ID is stored before the dialog closes, so Form1 can read it as soon as
            // ShowDialog returns OK.
            My.MyProject.Forms.Form1.UserID = this.TbxUserID.Text;
            // Form1 closes the Please Wait Form once the departments are loaded.
            My.MyProject.Forms.WaitDialog.Show();
            // Refresh paints the wait dialog at once instead of leaving its drawing to a later
            // pass of the message loop.
            My.MyProject.Forms.WaitDialog.Refresh();
            // On a modal form, setting DialogResult ends ShowDialog with this value and hides the
            // form.
            this.DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Message window showing a fixed "Please Wait..." label while other forms load data. It has no
 * buttons and no title-bar close box, so only code that calls Close or Hide on the shared instance
 * removes it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace CS_Asset_Check_MC3100_WCF {
    /// <summary>
    /// Please Wait Form, shown while Form1 loads data from the server.
    /// </summary>
    [DesignerGenerated()]
    public class WaitDialog : System.Windows.Forms.Form {

        private IContainer components;

        private Label _LblWait;

        public WaitDialog()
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
        /// ControlBox false removes the title-bar buttons and FixedDialog prevents resizing, so the
        /// centred label stays in place in the 200 by 60 client area.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LblWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //LblWait
            //
            this.LblWait.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LblWait.Location = new System.Drawing.Point(10, 20);
            this.LblWait.Name = "LblWait";
            this.LblWait.Size = new System.Drawing.Size(180, 20);
            this.LblWait.Text = "Please Wait...";
            this.LblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //WaitDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(200, 60);
            this.ControlBox = false;
            this.Controls.Add(this.LblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.ResumeLayout(false);
        }

        internal virtual Label LblWait {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LblWait; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LblWait = value; }
        }

        #endregion
    }
}

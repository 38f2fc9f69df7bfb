/*
 * Runs a handheld asset-check screen. The user picks a server and signs in, then chooses a
 * department and scans asset barcodes, and each scan is checked against that department's expected
 * asset list fetched from a WCF service. Form1_Load sets the service URL, loads users and
 * departments, builds the tables and turns the scanner on last. DT_ScanningAsset holds the
 * expected assets not yet scanned, and it is what the grid and the remaining count show. DT_Save
 * collects each accepted scan with a status. Saving DT_Save to an XML file enables Submit, which
 * sends the same table to the service and clears the form on success.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CS_Asset_Check_MC3100_WCF {
    /// <summary>
    /// Main Mobile Asset Check Form.
    /// </summary>
    [DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Designer container released in Dispose. InitializeComponent never assigns it, so it can
        /// stay null, which Dispose checks for.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Backing fields for the designer controls. Each is reached through the internal virtual
        /// property of the same name without the underscore. The properties for the three buttons,
        /// the department combo box and the scanner also move event handlers when the field
        /// changes.
        /// </summary>
        private Label _LblCount;
        private Button _BtnSubmit;
        private Button _BtnSave;
        private Button _BtnClear;
        private Label _LblUserID;
        private Label _Label11;
        private Label _LblStatus;
        private SaveFileDialog _SaveFileDialog1;
        private Label _Label3;
        private TextBox _TbxScanData;
        private Label _Label1;
        private DataGrid _DataGrid1;
        private DataGridTableStyle _DataGridTableStyle1;
        private DataGridTextBoxColumn _DataGridTextBoxColumn1;
        private DataGridTextBoxColumn _DataGridTextBoxColumn2;
        private DataGridTextBoxColumn _DataGridTextBoxColumn3;
        private DataGridTextBoxColumn _DataGridTextBoxColumn4;
        private ComboBox _CboDepartment;
        private Label _Label2;
        private Label _Label5;
        private Label _Label12;
        private ComboBox _CboBranch;
        /// <summary>
        /// Scanner component. Its OnRead event is wired to Barcode1_OnRead by the Barcode1 property
        /// setter.
        /// </summary>
        private Barcode.Barcode _Barcode1;

        /// <summary>
        /// Service proxy used for every server call. Form1_Load sets its Url from DBServer before
        /// the first call.
        /// </summary>
        private CS_Asset_Check_MC3100_WCF.CSWCFService.CS_WCF_Service WCFclient;
        /// <summary>
        /// Departments from the server plus one blank row at index 0. It is bound to CboDepartment
        /// and keyed on DEPARTMENT_ID.
        /// </summary>
        private DataTable DT_Department;
        /// <summary>
        /// Assets expected in the selected department that have not yet been scanned. It is
        /// replaced by the server result on each department change and shown in DataGrid1.
        /// </summary>
        private DataTable DT_ScanningAsset;
        /// <summary>
        /// Accepted scans of the current session, at most one row per asset code, because of the
        /// ASSET_CODE key set in InitScanAssetDataTable.
        /// </summary>
        private DataTable DT_Save;

        /// <summary>
        /// Server host placed into the service URL in Form1_Load.
        /// </summary>
        public string DBServer;
        public string DBName;
        /// <summary>
        /// Starts empty. It is shown in LblUserID after sign-in and sent with each submit.
        /// </summary>
        public string UserID;
        /// <summary>
        /// ID strings of all users from the service, filled by GetUserList before InputUserForm is
        /// shown.
        /// </summary>
        public ArrayList UserList;

        /// <summary>
        /// Wires Load and Closed, creates the service proxy and the three tables, and sets the
        /// default connection values. It then calls InitializeComponent, whose control property
        /// assignments attach the button, combo box and scanner handlers.
        /// </summary>
        public Form1()
        {
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Load += new System.EventHandler(this.Form1_Load);

            this.WCFclient = new CS_Asset_Check_MC3100_WCF.CSWCFService.CS_WCF_Service();
            // The CS_ASSET table name matches DataGridTableStyle1.MappingName, which the grid uses
            // to pick the column style for a bound table.
            this.DT_Department = new DataTable("CS_DEPARTMENT");
            this.DT_ScanningAsset = new DataTable("CS_ASSET");
            this.DT_Save = new DataTable("CS_ASSET");

            this.DBServer = "assetserver.example";
            this.DBName = "AlviRex_WELLGROW";
            this.UserID = "";

            this.UserList = new ArrayList();

            //This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        public static void Main()
        {
            // Runs the project's default Form1 instance, so code that reaches
            // My.MyProject.Forms.Form1 gets the form that is showing.
            Application.Run(My.MyProject.Forms.Form1);
        }

        #region " Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose and only when it
            // exists; the base form releases the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls for a 318 by 275 client area. It binds
        /// DataGridTableStyle1 so the grid shows ASSET_CODE, ASSET_GROUP_DESC, BUY_DATE and PRICE
        /// of a table named CS_ASSET, fills the branch list, and sets the scanner's decoders with
        /// EnableScanner off. Each assignment to a control property runs that property's setter,
        /// which is where the Click, SelectedIndexChanged and OnRead handlers get attached.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LblCount = new System.Windows.Forms.Label();
            this.BtnSubmit = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.LblUserID = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.LblStatus = new System.Windows.Forms.Label();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Label3 = new System.Windows.Forms.Label();
            this.TbxScanData = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.DataGrid1 = new System.Windows.Forms.DataGrid();
            this.DataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.DataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.CboDepartment = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.CboBranch = new System.Windows.Forms.ComboBox();
            this.Barcode1 = new Barcode.Barcode();
            this.SuspendLayout();
            //
            //LblCount
            //
            this.LblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LblCount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LblCount.Location = new System.Drawing.Point(81, 256);
            this.LblCount.Name = "LblCount";
            this.LblCount.Size = new System.Drawing.Size(35, 13);
            this.LblCount.Text = "0";
            //
            //BtnSubmit
            //
            this.BtnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSubmit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnSubmit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.BtnSubmit.Location = new System.Drawing.Point(265, 242);
            this.BtnSubmit.Name = "BtnSubmit";
            this.BtnSubmit.Size = new System.Drawing.Size(52, 26);
            this.BtnSubmit.TabIndex = 41;
            this.BtnSubmit.Text = "Submit";
            //
            //BtnSave
            //
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSave.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnSave.ForeColor = System.Drawing.Color.MediumBlue;
            this.BtnSave.Location = new System.Drawing.Point(216, 242);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(44, 26);
            this.BtnSave.TabIndex = 42;
            this.BtnSave.Text = "Save";
            //
            //BtnClear
            //
            this.BtnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnClear.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.BtnClear.ForeColor = System.Drawing.Color.DarkRed;
            this.BtnClear.Location = new System.Drawing.Point(170, 242);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(42, 26);
            this.BtnClear.TabIndex = 39;
            this.BtnClear.Text = "Clear";
            //
            //LblUserID
            //
            this.LblUserID.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LblUserID.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.LblUserID.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblUserID.Location = new System.Drawing.Point(55, 242);
            this.LblUserID.Name = "LblUserID";
            this.LblUserID.Size = new System.Drawing.Size(52, 14);
            this.LblUserID.Text = "UserID";
            this.LblUserID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label11
            //
            this.Label11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label11.Location = new System.Drawing.Point(1, 242);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(48, 15);
            this.Label11.Text = "Checker";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //LblStatus
            //
            this.LblStatus.BackColor = System.Drawing.Color.Yellow;
            this.LblStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LblStatus.Location = new System.Drawing.Point(67, 50);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(250, 18);
            this.LblStatus.Text = "Found in Wrong Department";
            this.LblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SaveFileDialog1
            //
            this.SaveFileDialog1.Filter = "XML File|*.xml";
            //
            //Label3
            //
            this.Label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label3.Location = new System.Drawing.Point(5, 52);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 15);
            this.Label3.Text = "Status";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //TbxScanData
            //
            this.TbxScanData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TbxScanData.BackColor = System.Drawing.Color.AliceBlue;
            this.TbxScanData.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TbxScanData.Location = new System.Drawing.Point(63, 28);
            this.TbxScanData.Name = "TbxScanData";
            this.TbxScanData.Size = new System.Drawing.Size(254, 19);
            this.TbxScanData.TabIndex = 37;
            //
            //Label1
            //
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label1.Location = new System.Drawing.Point(5, 31);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(59, 15);
            this.Label1.Text = "Asset Code";
            //
            //DataGrid1
            //
            this.DataGrid1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DataGrid1.BackgroundColor = System.Drawing.Color.Gray;
            this.DataGrid1.Location = new System.Drawing.Point(5, 70);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.RowHeadersVisible = false;
            this.DataGrid1.Size = new System.Drawing.Size(312, 171);
            this.DataGrid1.TabIndex = 38;
            this.DataGrid1.TableStyles.Add(this.DataGridTableStyle1);
            //
            //DataGridTableStyle1
            //
            this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn1);
            this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn2);
            this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn3);
            this.DataGridTableStyle1.GridColumnStyles.Add(this.DataGridTextBoxColumn4);
            this.DataGridTableStyle1.MappingName = "CS_ASSET";
            //
            //DataGridTextBoxColumn1
            //
            this.DataGridTextBoxColumn1.Format = "";
            this.DataGridTextBoxColumn1.FormatInfo = null;
            this.DataGridTextBoxColumn1.HeaderText = "Asset Code";
            this.DataGridTextBoxColumn1.MappingName = "ASSET_CODE";
            this.DataGridTextBoxColumn1.Width = 90;
            //
            //DataGridTextBoxColumn2
            //
            this.DataGridTextBoxColumn2.Format = "";
            this.DataGridTextBoxColumn2.FormatInfo = null;
            this.DataGridTextBoxColumn2.HeaderText = "Description";
            this.DataGridTextBoxColumn2.MappingName = "ASSET_GROUP_DESC";
            this.DataGridTextBoxColumn2.Width = 80;
            //
            //DataGridTextBoxColumn3
            //
            this.DataGridTextBoxColumn3.Format = "";
            this.DataGridTextBoxColumn3.FormatInfo = null;
            this.DataGridTextBoxColumn3.HeaderText = "Buy Date";
            this.DataGridTextBoxColumn3.MappingName = "BUY_DATE";
            this.DataGridTextBoxColumn3.Width = 60;
            //
            //DataGridTextBoxColumn4
            //
            this.DataGridTextBoxColumn4.Format = "";
            this.DataGridTextBoxColumn4.FormatInfo = null;
            this.DataGridTextBoxColumn4.HeaderText = "Price";
            this.DataGridTextBoxColumn4.MappingName = "PRICE";
            this.DataGridTextBoxColumn4.Width = 60;
            //
            //CboDepartment
            //
            this.CboDepartment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CboDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CboDepartment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CboDepartment.Location = new System.Drawing.Point(251, 7);
            this.CboDepartment.Name = "CboDepartment";
            this.CboDepartment.Size = new System.Drawing.Size(65, 19);
            this.CboDepartment.TabIndex = 36;
            //
            //Label2
            //
            this.Label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label2.Location = new System.Drawing.Point(184, 9);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(65, 15);
            this.Label2.Text = "Department";
            //
            //Label5
            //
            this.Label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label5.Location = new System.Drawing.Point(22, 10);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(41, 15);
            this.Label5.Text = "Branch";
            //
            //Label12
            //
            this.Label12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Label12.Location = new System.Drawing.Point(8, 255);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(71, 15);
            this.Label12.Text = "Item Remain";
            //
            //CboBranch
            //
            this.CboBranch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CboBranch.Items.Add("SAMRONG");
            this.CboBranch.Items.Add("WELLGROW");
            this.CboBranch.Items.Add("NAVANAKORN");
            this.CboBranch.Items.Add("SRIRACHA");
            this.CboBranch.Location = new System.Drawing.Point(63, 7);
            this.CboBranch.Name = "CboBranch";
            this.CboBranch.Size = new System.Drawing.Size(104, 19);
            this.CboBranch.TabIndex = 34;
            //
            //Barcode1
            // 
            this.Barcode1.BufferSize = 7905;
            this.Barcode1.DecoderParameters.CODABAR = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.CODABARParams.ClsiEditing = false;
            this.Barcode1.DecoderParameters.CODABARParams.NotisEditing = false;
            this.Barcode1.DecoderParameters.CODABARParams.Redundancy = true;
            this.Barcode1.DecoderParameters.CODE128 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.CODE128Params.EAN128 = true;
            this.Barcode1.DecoderParameters.CODE128Params.ISBT128 = true;
            this.Barcode1.DecoderParameters.CODE128Params.Other128 = true;
            this.Barcode1.DecoderParameters.CODE128Params.Redundancy = false;
            this.Barcode1.DecoderParameters.CODE39 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.CODE39Params.Code32Prefix = false;
            this.Barcode1.DecoderParameters.CODE39Params.Concatenation = false;
            this.Barcode1.DecoderParameters.CODE39Params.ConvertToCode32 = false;
            this.Barcode1.DecoderParameters.CODE39Params.FullAscii = false;
            this.Barcode1.DecoderParameters.CODE39Params.Redundancy = false;
            this.Barcode1.DecoderParameters.CODE39Params.ReportCheckDigit = false;
            this.Barcode1.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
            this.Barcode1.DecoderParameters.CODE93 = Barcode.DisabledEnabled.Default;
            this.Barcode1.DecoderParameters.CODE93Params.Redundancy = false;
            this.Barcode1.DecoderParameters.D2OF5 = Barcode.DisabledEnabled.Disabled;
            this.Barcode1.DecoderParameters.D2OF5Params.Redundancy = true;
            this.Barcode1.DecoderParameters.EAN13 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.EAN8 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
            this.Barcode1.DecoderParameters.I2OF5 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.I2OF5Params.CheckDigitScheme = Symbol.Barcode.I2OF5.CheckDigitSchemes.Off;
            this.Barcode1.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
            this.Barcode1.DecoderParameters.I2OF5Params.Redundancy = true;
            this.Barcode1.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
            this.Barcode1.DecoderParameters.KOREAN_3OF5 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.MSI = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.MSIParams.CheckDigitCount = Symbol.Barcode.MSI.CheckDigitCounts.Off;
            this.Barcode1.DecoderParameters.MSIParams.CheckDigitScheme = Symbol.Barcode.MSI.CheckDigitSchemes.Off;
            this.Barcode1.DecoderParameters.MSIParams.Redundancy = true;
            this.Barcode1.DecoderParameters.MSIParams.ReportCheckDigit = false;
            this.Barcode1.DecoderParameters.UPCA = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.UPCAParams.Preamble = Symbol.Barcode.UPC.Preambles.System;
            this.Barcode1.DecoderParameters.UPCAParams.ReportCheckDigit = true;
            this.Barcode1.DecoderParameters.UPCE0 = Barcode.DisabledEnabled.Enabled;
            this.Barcode1.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
            this.Barcode1.DecoderParameters.UPCE0Params.Preamble = Symbol.Barcode.UPC.Preambles.None;
            this.Barcode1.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
            this.Barcode1.DeviceName = null;
            this.Barcode1.EnableScanner = false;
            this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.InitialScanTime = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.PulseDelay = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ContactSpecific.QuietZoneRatio = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = Barcode.AIM_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = Barcode.AIM_TYPE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = Barcode.DPM_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = Barcode.FOCUS_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = Barcode.FOCUS_POSITION.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = Barcode.ILLUMINATION_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = Barcode.INVERSE1D_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = Barcode.LINEAR_SECURITY_LEVEL.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistModeEx = Barcode.PICKLIST_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = Barcode.VIEWFINDER_FEEDBACK.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = Barcode.VIEWFINDER_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
            this.Barcode1.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = Barcode.AIM_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = Barcode.AIM_TYPE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = Barcode.DBP_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = Barcode.LINEAR_SECURITY_LEVEL.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.NarrowBeam = Barcode.DisabledEnabled.Default;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = Barcode.RASTER_MODE.INVALID;
            this.Barcode1.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = Barcode.DisabledEnabled.Default;
            this.Barcode1.ScanParameters.BeepFrequency = 2670;
            this.Barcode1.ScanParameters.BeepTime = 200;
            this.Barcode1.ScanParameters.CodeIdType = Barcode.CodeIdTypes.Off;
            this.Barcode1.ScanParameters.LedTime = 3000;
            this.Barcode1.ScanParameters.ScanType = Barcode.ScanTypes.Decode;
            this.Barcode1.ScanParameters.WaveFile = "";
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(318, 275);
            this.Controls.Add(this.LblCount);
            this.Controls.Add(this.BtnSubmit);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.LblUserID);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.TbxScanData);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.DataGrid1);
            this.Controls.Add(this.CboDepartment);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.CboBranch);
            this.Name = "Form1";
            this.Text = "CS Asset Check MC3100_WCF";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the number from CountItem, which is the rows left in DT_ScanningAsset.
        /// </summary>
        internal virtual Label LblCount {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LblCount; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LblCount = value; }
        }

        /// <summary>
        /// The setter detaches BtnSubmit_Click from the old button before attaching it to the new
        /// one. The handler follows whichever button is assigned and is attached once even if the
        /// same button is assigned again.
        /// </summary>
        internal virtual Button BtnSubmit {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnSubmit; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // A fresh delegate still removes the earlier subscription, because delegates
                // compare equal when their target and method match.
                System.EventHandler h = new System.EventHandler(this.BtnSubmit_Click);
                if (_BtnSubmit != null) { _BtnSubmit.Click -= h; }
                _BtnSubmit = value;
                if (_BtnSubmit != null) { _BtnSubmit.Click += h; }
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern as BtnSubmit, for BtnSave_Click.
        /// </summary>
        internal virtual Button BtnSave {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnSave; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler h = new System.EventHandler(this.BtnSave_Click);
                if (_BtnSave != null) { _BtnSave.Click -= h; }
                _BtnSave = value;
                if (_BtnSave != null) { _BtnSave.Click += h; }
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern as BtnSubmit, for BtnClear_Click.
        /// </summary>
        internal virtual Button BtnClear {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BtnClear; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler h = new System.EventHandler(this.BtnClear_Click);
                if (_BtnClear != null) { _BtnClear.Click -= h; }
                _BtnClear = value;
                if (_BtnClear != null) { _BtnClear.Click += h; }
            }
        }

        internal virtual Label LblUserID {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LblUserID; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LblUserID = value; }
        }

        internal virtual Label Label11 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label11; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label11 = value; }
        }

        /// <summary>
        /// Status banner whose text and background SetStatus sets.
        /// </summary>
        internal virtual Label LblStatus {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LblStatus; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LblStatus = value; }
        }

        /// <summary>
        /// Its filter limits the dialog to .xml files. BtnSave_Click presets FileName before
        /// showing it.
        /// </summary>
        internal virtual SaveFileDialog SaveFileDialog1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _SaveFileDialog1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _SaveFileDialog1 = value; }
        }

        internal virtual Label Label3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label3; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        /// <summary>
        /// Shows the last scanned code. Barcode1_OnRead works from the reader data, not from this
        /// box.
        /// </summary>
        internal virtual TextBox TbxScanData {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TbxScanData; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TbxScanData = value; }
        }

        internal virtual Label Label1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        /// <summary>
        /// Bound to DT_ScanningAsset and rebound whenever that field is replaced with a new table.
        /// </summary>
        internal virtual DataGrid DataGrid1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGrid1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGrid1 = value; }
        }

        internal virtual DataGridTableStyle DataGridTableStyle1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridTableStyle1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGridTableStyle1 = value; }
        }

        internal virtual DataGridTextBoxColumn DataGridTextBoxColumn1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridTextBoxColumn1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGridTextBoxColumn1 = value; }
        }

        internal virtual DataGridTextBoxColumn DataGridTextBoxColumn2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridTextBoxColumn2; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGridTextBoxColumn2 = value; }
        }

        internal virtual DataGridTextBoxColumn DataGridTextBoxColumn3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridTextBoxColumn3; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGridTextBoxColumn3 = value; }
        }

        internal virtual DataGridTextBoxColumn DataGridTextBoxColumn4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridTextBoxColumn4; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _DataGridTextBoxColumn4 = value; }
        }

        /// <summary>
        /// The setter moves CboDepartment_SelectedIndexChanged to the new combo box. Binding in
        /// GetDepartment raises that event, which is why the handler checks Tag.
        /// </summary>
        internal virtual ComboBox CboDepartment {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _CboDepartment; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler h = new System.EventHandler(this.CboDepartment_SelectedIndexChanged);
                if (_CboDepartment != null) { _CboDepartment.SelectedIndexChanged -= h; }
                _CboDepartment = value;
                if (_CboDepartment != null) { _CboDepartment.SelectedIndexChanged += h; }
            }
        }

        internal virtual Label Label2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal virtual Label Label5 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label5; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        internal virtual Label Label12 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label12; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label12 = value; }
        }

        /// <summary>
        /// Branch list filled in InitializeComponent. Its text goes into each saved row and into
        /// the XML file name.
        /// </summary>
        internal virtual ComboBox CboBranch {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _CboBranch; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _CboBranch = value; }
        }

        /// <summary>
        /// The setter moves Barcode1_OnRead between scanner instances the same way the button
        /// setters move click handlers.
        /// </summary>
        internal virtual Barcode.Barcode Barcode1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Barcode1; }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Barcode.Barcode.ScannerReadEventHandler h = new Barcode.Barcode.ScannerReadEventHandler(this.Barcode1_OnRead);
                if (_Barcode1 != null) { _Barcode1.OnRead -= h; }
                _Barcode1 = value;
                if (_Barcode1 != null) { _Barcode1.OnRead += h; }
            }
        }

        #endregion

        //Function  : Submit Data to Server.
        //Return    : False/True(Completed)
        private bool Submit()
        {
            // Sends DT_Save and UserID to the service. The service fills returnmsg, which is shown
            // only when the service reports failure. An exception is shown and yields false, so
            // the caller treats it like a refused submit.
            bool submitted = false;
            try {

                string returnmsg = "";
                // ref lets the service hand back its message alongside the bool result.
                submitted = this.WCFclient.ASS_CH_Submit(this.DT_Save, this.UserID, ref returnmsg);
                if (!submitted) {
                    Interaction.MsgBox(returnmsg);
                }
            } catch (Exception ex) {
                Interaction.MsgBox(ex.Message);
            }

            return submitted;
        }

        //Function  : Get User List to Compare UserID
        private void GetUserList()
        {
            // Appends the ID column of each user row. UserList is not cleared here, so entries
            // from repeated calls accumulate. On a service error a message box shows it, and
            // whatever was added before the error stays.
            try {

                DataTable dt_user = this.WCFclient.GetUser();
                foreach (DataRow dr in dt_user.Rows) {
                    this.UserList.Add(dr["ID"].ToString());
                }

            } catch (Exception ex) {
                Interaction.MsgBox(ex.Message);
            }

        }

        //Function  : Get & Load Department Data to Combobox.
        private void GetDepartment()
        {
            try {

                // Tag marks the load so that the SelectedIndexChanged raised by setting DataSource
                // below skips the asset fetch.
                this.CboDepartment.Tag = "LOADING";
                DataRow dr_dept;
                DataColumn[] PrimaryKey = new DataColumn[1];
                this.DT_Department = this.WCFclient.ASS_CH_GetDepartment();
                // The blank row at index 0 gives the combo box an empty choice, which ClearControl
                // selects with SelectedValue "".
                dr_dept = this.DT_Department.NewRow(); //for blank entry
                dr_dept["DEPARTMENT_ID"] = "";
                this.DT_Department.Rows.InsertAt(dr_dept, 0);
                // Keying on DEPARTMENT_ID requires every value in that column to be unique, the
                // added blank row included.
                PrimaryKey[0] = this.DT_Department.Columns["DEPARTMENT_ID"];
                this.DT_Department.PrimaryKey = PrimaryKey;

                // Binding fills the list and raises SelectedIndexChanged while Tag is still
                // LOADING.
                this.CboDepartment.DataSource = this.DT_Department;
                this.CboDepartment.DisplayMember = "DEPARTMENT_ID";
                this.CboDepartment.ValueMember = "DEPARTMENT_ID";
                // Cleared only after binding, so later user selections pass the guard in
                // CboDepartment_SelectedIndexChanged.
                this.CboDepartment.Tag = null;

            } catch (Exception ex) {
                Interaction.MsgBox(ex.Message);
            }
        }

        //Function  : Clear all Textbox, Status Label and DataTable.
        private void ClearControl()
        {
            // Resets for a new count. It empties both tables, refreshes the count, blanks the
            // status, disables Submit until the next save, selects the blank department and
            // returns focus to the scan box.
            Cursor.Current = Cursors.Default;
            this.DT_ScanningAsset.Clear();
            this.DT_Save.Clear();
            this.CountItem();
            this.SetStatus("");
            this.BtnSubmit.Enabled = false;
            // Targets the blank row GetDepartment inserted. If the index changes, this raises
            // CboDepartment_SelectedIndexChanged, which clears both tables again.
            this.CboDepartment.SelectedValue = "";
            this.TbxScanData.Text = "";
            this.TbxScanData.Focus();
        }

        //Function  : Initial Datatable(DT_Save) to contain Scanning Asset and DT_ScanningAsset to Compare Asset Code.
        private void InitScanAssetDataTable()
        {
            // DT_Save's columns are added here, and adding the same names to that table a second
            // time would throw a duplicate-name error, so this runs once. DT_ScanningAsset gets a
            // new empty table that CboDepartment_SelectedIndexChanged later replaces with the
            // server's result.
            DataColumn[] PrimaryKey = new DataColumn[1];

            //Contain Scanning Asset
            this.DT_ScanningAsset = new DataTable();
            this.DT_ScanningAsset.TableName = "CS_ASSET";
            PrimaryKey[0] = this.DT_ScanningAsset.Columns["ASSET_CODE"];
            this.DT_ScanningAsset.PrimaryKey = PrimaryKey;

            this.DT_Save.TableName = "CS_ASSET";
            // Every column is a string, so values copied in Barcode1_OnRead are stored as their
            // ToString text.
            this.DT_Save.Columns.Add("ASSET_CODE", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("ASSET_GROUP_DESC", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("QTY", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("PRICE", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("BUY_DATE", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("LIFE", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("EXPIRE_DATE", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("BRANCH", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("DEPARTMENT", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("STATUS", System.Type.GetType("System.String"));
            this.DT_Save.Columns.Add("CHECKER", System.Type.GetType("System.String"));

            //Set Primary Key to Prevent Duplicated Scan (Datatable contains unique Constaint)
            PrimaryKey = new DataColumn[1];
            PrimaryKey[0] = this.DT_Save.Columns["ASSET_CODE"];
            // With ASSET_CODE as key, Rows.Find in Barcode1_OnRead can detect a repeat scan.
            // Rows.Add of a second row with the same code would throw a constraint error.
            this.DT_Save.PrimaryKey = PrimaryKey;
        }

        //Function  : Set Status Text and Color.(LblStatus.Text)
        /// <summary>
        /// Presets the background and text color of a label based on an Asset Status Code.
        /// Valid codes are "Not Found", "Found", "Unkown Label", "Found in Wrong Department", "Duplicate Scan", "Already Checked" and ""
        /// </summary>
        /// <param name="code">Asset Status Code to preset</param>
        private void SetStatus(string code)
        {
            // Text is set for any code, but only the listed codes change the color. Any other
            // string keeps the previous background.
            this.LblStatus.Text = code;

            if (code == "Not Found") {
                this.LblStatus.BackColor = System.Drawing.Color.Red;

            } else if (code == "Found") {
                this.LblStatus.BackColor = System.Drawing.Color.Green;

            } else if (code == "Unkown Label") {
                this.LblStatus.BackColor = System.Drawing.Color.Red;
            
            } else if (code == "Found in Wrong Department") {
                this.LblStatus.BackColor = System.Drawing.Color.GreenYellow;

            } else if (code == "Duplicate Scan") {
                this.LblStatus.BackColor = System.Drawing.Color.Yellow;
            
            } else if (code == "Already Checked") {
                this.LblStatus.BackColor = System.Drawing.Color.Yellow;
            
            } else if (code == "") {
                // The empty status, used by ClearControl, shows a silver banner.
                this.LblStatus.BackColor = System.Drawing.Color.Silver;
            }
        }

        //Function  : Remaining Count (DT_ScanningAsset)
        private void CountItem()
        {
            // Counts rows still in DT_ScanningAsset, which are the department's assets not yet
            // found. Each Found scan in Barcode1_OnRead removes one row.
            this.LblCount.Text = this.DT_ScanningAsset.Rows.Count.ToString();
        }

        //Function  : Close Form > Dispose
        private void Form1_Closed(object sender, System.EventArgs e)
        {
            // Stops scanning before disposing the scanner component, then disposes the helper
            // forms and this form.
            this.Barcode1.EnableScanner = false;
            this.Barcode1.Dispose();
            My.MyProject.Forms.WaitDialog.Dispose();
            My.MyProject.Forms.SelectServerForm.Dispose();
            My.MyProject.Forms.InputUserForm.Dispose();
            this.Dispose();
        }

        //Event     : Load Form (SET Catalog)
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The order matters. The server dialog comes first because the service URL is built
            // from DBServer. Users load before sign-in, departments and tables load before the
            // grid is bound, and the scanner is enabled last. Cancelling either dialog closes the
            // form, and so does any exception, which the catch does not show.
            try {

                //Server DBName
                if (My.MyProject.Forms.SelectServerForm.ShowDialog() != DialogResult.OK) {
                    this.Close();
                    return;
                }

                //Url Setting to Server
                this.WCFclient.Url = "http://" + this.DBServer + "/CS%20WCF%20Service/CS%20WCF%20Service.svc";
                this.GetUserList();
                My.MyProject.Forms.WaitDialog.Close();

                //Get UserID                
                if (My.MyProject.Forms.InputUserForm.ShowDialog() != DialogResult.OK) {
                    this.Close();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                this.GetDepartment();
                // Runs after GetDepartment and before ClearControl, which clears DT_Save and
                // DT_ScanningAsset.
                this.InitScanAssetDataTable();
                this.ClearControl();
                Cursor.Current = Cursors.Default;
                My.MyProject.Forms.WaitDialog.Close();

                this.WindowState = FormWindowState.Maximized;
                this.LblUserID.Text = this.UserID;
                this.DataGrid1.DataSource = this.DT_ScanningAsset;
                // Selects the second listed branch as the default.
                this.CboBranch.SelectedIndex = 1;
                // Leaves no department chosen, so reads are refused while the department text is
                // empty. The resulting event empties the tables without calling the service,
                // because the index is -1.
                this.CboDepartment.SelectedIndex = -1;
                // Enabled last, so reads start only after the tables and lists are in place.
                this.Barcode1.EnableScanner = true; //Enable Scan Connection

            } catch (Exception) {
                this.Close();
            }
        }

        //Event From Scanner
        private void Barcode1_OnRead(object sender, Symbol.Barcode.ReaderData readerData)
        {

            // The department check comes before the read result, so even a failed read prompts for
            // a department when none is chosen.
            if (this.CboDepartment.Text == "") {
                Interaction.MsgBox("Please Select Department.");
                return;
            }

            // Only successful reads are processed; others are dropped without a message.
            if (readerData.Result == Symbol.Results.SUCCESS) {

                string str_data = readerData.Text;

                try {
                    this.TbxScanData.Text = str_data;
                    DataRow dr_scan;

                    DataRow dr_asset = null;

                    // Looks the code up across all assets on the server, whatever department is
                    // chosen.
                    DataTable dt_asset = this.WCFclient.ASS_CH_GetAssetByAssetCode(str_data);

                    if (dt_asset.Rows.Count > 0) {
                        dr_asset = dt_asset.Rows[0];
                        // A CHECK_FLAG of "*" is reported as Already Checked, and the asset is not
                        // added.
                        if (dr_asset["CHECK_FLAG"].ToString() == "*") {
                            this.SetStatus("Already Checked");
                            return;
                        }

                    } else {
                        this.SetStatus("Unkown Label");
                        return;
                    }

                    // dr_scan is the matching row in the department's expected list, or null when
                    // the asset is not expected there.
                    dr_scan = this.DT_ScanningAsset.Rows.Find(str_data);
                    // The row is filled before the duplicate check but added only in the two
                    // accepting branches. BRANCH, DEPARTMENT and CHECKER come from the current
                    // screen.
                    DataRow dr_add = DT_Save.NewRow();
                    dr_add["ASSET_CODE"] = str_data;
                    dr_add["ASSET_GROUP_DESC"] = dr_asset["ASSET_GROUP_DESC"].ToString();
                    dr_add["QTY"] = dr_asset["QTY"].ToString();
                    dr_add["PRICE"] = dr_asset["PRICE"].ToString();
                    dr_add["BUY_DATE"] = dr_asset["BUY_DATE"].ToString();
                    dr_add["LIFE"] = dr_asset["LIFE"].ToString();
                    dr_add["EXPIRE_DATE"] = dr_asset["EXPIRE_DATE"].ToString();
                    dr_add["BRANCH"] = this.CboBranch.Text;
                    dr_add["DEPARTMENT"] = this.CboDepartment.Text;
                    dr_add["CHECKER"] = this.LblUserID.Text;

                    //check duplicate scan
                    DataRow dr = DT_Save.Rows.Find(str_data);

                    // An asset that is not expected and not yet saved is saved as Found in Wrong
                    // Department. An expected asset that is not yet saved is Found and leaves the
                    // expected list. A code already in DT_Save is Duplicate Scan. Example: with A,
                    // B and C expected the count is 3. Scanning B gives Found and a count of 2.
                    // Scanning B again gives Duplicate Scan, because B is now only in DT_Save.
                    // Scanning X from another department gives Found in Wrong Department with the
                    // count still 2.
                    if (dr_scan == null) {
                        if (dr == null) {
                            this.SetStatus("Found in Wrong Department");
                            dr_add["STATUS"] = "Found in Wrong Department";
                            this.DT_Save.Rows.Add(dr_add);
                        } else {
                            this.SetStatus("Duplicate Scan");
                            return;
                        }
                    } else {
                        if (dr != null) {
                            this.SetStatus("Duplicate Scan");
                            return;
                        } else {
                            this.SetStatus("Found");
                            // Delete followed by AcceptChanges removes the row outright, so
                            // Rows.Count drops and a later Find returns null for this code.
                            dr_scan.Delete();
                            this.DT_ScanningAsset.AcceptChanges();
                            this.CountItem();
                            dr_add["STATUS"] = "Found";
                            this.DT_Save.Rows.Add(dr_add);
                        }
                    }

                } catch (Exception ex) {
                    // Service and table errors are shown in a message box; the count is still
                    // refreshed below.
                    Interaction.MsgBox(ex.Message);
                }

                this.CountItem();
            }
        }

        //Button (BtnClear) : Clear
        private void BtnClear_Click(object sender, System.EventArgs e)
        {
            // No is the default button, so pressing Enter keeps the data.
            if (MessageBox.Show("Clear All Data in Table?", "Action Confirmation.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                this.ClearControl();
            }
        }

        //Button (BtnSave) : Save File (XML Format)
        private void BtnSave_Click(object sender, System.EventArgs e)
        {

            // Nothing is written when DT_Save is empty.
            if (this.DT_Save.Rows.Count > 0) {

                // The name is Asset-branch-date-time. Hour, minute and second are appended without
                // padding, so 09:05:07 gives 957.
                string strfilename = "Asset-" + this.CboBranch.Text + "-" + DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".xml";
                this.SaveFileDialog1.FileName = strfilename;

                if (this.SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    try {

                        //export to xml file.
                        using (XmlTextWriter xmlDBExport = new XmlTextWriter(new FileStream(this.SaveFileDialog1.FileName, FileMode.Create), Encoding.Unicode)) {
                            // WriteSchema puts the table schema in the file ahead of the rows, so
                            // the file can be read back as a typed table. The file is written as
                            // UTF-16 and replaces any existing file of that name.
                            this.DT_Save.WriteXml(xmlDBExport, XmlWriteMode.WriteSchema);
                        }

                        Interaction.MsgBox("Save File Completed");
                        // Submit becomes available only after a successful save; ClearControl
                        // turns it off again.
                        this.BtnSubmit.Enabled = true;

                    } catch (Exception ex) {
                        Interaction.MsgBox(ex.Message);
                    }
                }
            } else {
                Interaction.MsgBox("No Data to Save.");
                return;
            }
        }

        //Event Changing Department (Combobox)
        private void CboDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Any department change drops the session's saved scans and the expected list,
            // including the changes raised while loading.
            this.DT_Save.Clear();
            this.DT_ScanningAsset.Clear();

            // Skips the service while nothing is selected or while GetDepartment is binding.
            if (this.CboDepartment.SelectedIndex != -1 && !Equals(this.CboDepartment.Tag, "LOADING")) {
                try {

                    DataColumn[] PrimaryKey = new DataColumn[1];
                    // The server's table replaces the field, and the grid is rebound below. The
                    // key is needed for Rows.Find in Barcode1_OnRead, which throws on a table
                    // without one.
                    this.DT_ScanningAsset = this.WCFclient.ASS_CH_GetAssetByDepartment(this.CboDepartment.Text);
                    PrimaryKey[0] = this.DT_ScanningAsset.Columns["ASSET_CODE"];
                    this.DT_ScanningAsset.PrimaryKey = PrimaryKey;
                    this.DataGrid1.DataSource = this.DT_ScanningAsset;

                } catch (Exception ex) {
                    Interaction.MsgBox(ex.Message);
                }
            }

            // Runs in every case, so the label matches the table, which may now be empty.
            this.CountItem();
        }

        //Button (Submit) : Call Sub Submit to submit data.
        private void BtnSubmit_Click(object sender, System.EventArgs e)
        {
            // Yes is the default here. On success ClearControl resets the form; on failure the
            // data stays so the user can try again.
            if (MessageBox.Show("Submit this Asset List?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                Cursor.Current = Cursors.WaitCursor;
                if (this.Submit()) {
                    Interaction.MsgBox("Submit Successfully.");
                    this.ClearControl();
                }
                // The cursor is restored whether or not the submit succeeded, since Submit catches
                // its own exceptions.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}

/*
 * Exercises Form1, the asset-check screen, end to end through its real dialogs: choosing a server
 * and signing in at start-up, loading a department's unchecked assets, classifying each scan,
 * clearing, saving scans to XML and submitting them to the service. Each test body runs inside
 * Ui.Run and drives controls directly with PerformClick or by setting values. It then asserts on
 * labels, the grid, the recorded scans and the message texts collected in ui.Messages. Every
 * Answer or Reply call comes before the action that would show its dialog, in the order Form1
 * shows them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace CS_Asset_Check_MC3100_WCF.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Projects each row's ASSET_CODE to a string in row order, so the grid, the recorded scans
        /// and a table read back from XML can all be compared as plain string arrays.
        /// </summary>
        private static string[] Codes(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r["ASSET_CODE"].ToString()).ToArray();
        }

        /// <summary>
        /// Builds a one-row CS_ASSET table with only an ASSET_CODE column, which is what the submit
        /// test passes to ASS_CH_Submit to check an asset from outside the form.
        /// </summary>
        private static DataTable Recorded(string code)
        {
            DataTable table = new DataTable("CS_ASSET");
            table.Columns.Add("ASSET_CODE");
            table.Rows.Add(code);
            return table;
        }

        [Fact]
        public void StartConnectsToTheChosenServerAndLoadsTheUsers()
        {
            Ui.Run(ui => {
                // Read before the server text is overwritten, so the assert below sees the values
                // the dialog was opened with, joined as server/database.
                string prefilled = null;
                ui.Answer(f => {
                    var s = (SelectServerForm)f;
                    prefilled = s.TbxServer.Text + "/" + s.TbxDBName.Text;
                    // Replacing the server text with ui.Server is what the DBServer assert then
                    // checks.
                    s.TbxServer.Text = ui.Server;
                    s.BtnOK.PerformClick();
                });
                ui.Answer(f => { var u = (InputUserForm)f; u.TbxUserID.Text = "U002"; u.BtnOK.PerformClick(); });
                Form1 form = My.MyProject.Forms.Form1;
                form.Show();

                Assert.Equal("assetserver.example/AlviRex_WELLGROW", prefilled);
                Assert.Equal(ui.Server, form.DBServer);
                // The users must arrive in this order: U001, U002, U003.
                Assert.Equal(new object[] { "U001", "U002", "U003" }, form.UserList.ToArray());
                // No WaitDialog may still be visible once Show returns.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is WaitDialog && f.Visible);
            });
        }

        [Fact]
        public void CancelInEitherDialogClosesTheProgram()
        {
            Ui.Run(ui => {
                // Cancelling the server dialog must leave Form1 disposed by the time Show returns.
                ui.Answer(f => ((SelectServerForm)f).BtnCancel.PerformClick());
                Form1 form = My.MyProject.Forms.Form1;
                form.Show();
                Assert.True(form.IsDisposed);
            });
            // A separate run chooses a server first, so it reaches the sign-in dialog; cancelling
            // there must also dispose the form and leave UserID empty.
            Ui.Run(ui => {
                ui.ChooseServer();
                ui.Answer(f => ((InputUserForm)f).BtnCancel.PerformClick());
                Form1 form = My.MyProject.Forms.Form1;
                form.Show();
                Assert.True(form.IsDisposed);
                Assert.Equal("", form.UserID);
            });
        }

        [Fact]
        public void SignInRefusesAnEmptyOrUnknownIdAndShowsTheChecker()
        {
            Ui.Run(ui => {
                ui.ChooseServer();
                // All three attempts run in one handler: the empty and unknown IDs must leave the
                // dialog visible and UserID empty, so the third attempt with U003 can still
                // succeed.
                ui.Answer(f => {
                    var u = (InputUserForm)f;
                    u.TbxUserID.Text = "";
                    u.BtnOK.PerformClick();
                    u.TbxUserID.Text = "NOBODY";
                    u.BtnOK.PerformClick();
                    Assert.Equal("", My.MyProject.Forms.Form1.UserID);
                    Assert.True(u.Visible);
                    u.TbxUserID.Text = "U003";
                    u.BtnOK.PerformClick();
                });
                // One Reply for each of the two refusal messages asserted below.
                ui.Reply().Reply();
                Form1 form = My.MyProject.Forms.Form1;
                form.Show();

                Assert.Equal(new[] { "Please Input User ID.", "User ID not found." }, ui.Messages);
                Assert.Equal("U003", form.UserID);
                Assert.Equal("U003", form.LblUserID.Text);
            });
        }

        [Fact]
        public void ChoosingADepartmentLoadsItsUncheckedAssets()
        {
            Ui.Run(ui => {
                Form1 form = ui.Start();
                Assert.Equal("WELLGROW", form.CboBranch.Text);
                // The list starts with an empty entry, so no department is chosen until the user
                // picks one.
                Assert.Equal(new[] { "", "ACC", "IT", "HR" }, form.CboDepartment.Items.Cast<DataRowView>().Select(r => r["DEPARTMENT_ID"].ToString()));

                // Setting SelectedValue alone loads the grid; no button is clicked.
                form.CboDepartment.SelectedValue = "ACC";

                DataTable grid = (DataTable)form.DataGrid1.DataSource;
                Assert.Equal("CS_ASSET", grid.TableName);
                Assert.Equal(new[] { "ACC-0001", "ACC-0002", "ACC-0003" }, Codes(grid));
                Assert.Equal("3", form.LblCount.Text);
            });
        }

        [Fact]
        public void EachScanIsClassified()
        {
            Ui.Run(ui => {
                Form1 form = ui.Start();
                ui.Reply();
                // Before a department is chosen, a scan only shows a message.
                Ui.Scan(form, "ACC-0001");
                Assert.Equal(new[] { "Please Select Department." }, ui.Messages);

                form.CboDepartment.SelectedValue = "ACC";
                // Each entry joins the status with the remaining count. NO-SUCH-CODE and the
                // already checked ACC-0004 leave the count at 3. ACC-0001 is Found and drops the
                // count to 2. IT-0001 is Found in Wrong Department and leaves the ACC count alone.
                // Repeating either code gives Duplicate Scan.
                string[] statuses = new[] { "NO-SUCH-CODE", "ACC-0004", "ACC-0001", "IT-0001", "ACC-0001", "IT-0001" }
                    .Select(code => { Ui.Scan(form, code); return form.LblStatus.Text + " " + form.LblCount.Text; }).ToArray();

                Assert.Equal(new[] {
                    "Unkown Label 3", "Already Checked 3", "Found 2",
                    "Found in Wrong Department 2", "Duplicate Scan 2", "Duplicate Scan 2" }, statuses);
                Assert.Equal(new[] { "ACC-0002", "ACC-0003" }, Codes((DataTable)form.DataGrid1.DataSource));
                // The two accepted scans are recorded once each, with no duplicates. Each carries
                // its status, branch, department and the signed-in checker, U001.
                DataTable saved = Ui.Table(form, "DT_Save");
                Assert.Equal(new[] { "ACC-0001", "IT-0001" }, Codes(saved));
                Assert.Equal(new object[] { "Found", "WELLGROW", "ACC", "U001" },
                    new[] { "STATUS", "BRANCH", "DEPARTMENT", "CHECKER" }.Select(c => saved.Rows[0][c]));
                Assert.Equal("Found in Wrong Department", saved.Rows[1]["STATUS"]);
            });
        }

        [Fact]
        public void ClearAsksFirstThenEmptiesTheForm()
        {
            Ui.Run(ui => {
                Form1 form = ui.Start();
                form.CboDepartment.SelectedValue = "ACC";
                Ui.Scan(form, "ACC-0001");

                // Answering No must keep the recorded scan; only Yes clears.
                ui.Reply(DialogResult.No);
                form.BtnClear.PerformClick();
                Assert.Single(Ui.Table(form, "DT_Save").Rows);

                ui.Reply(DialogResult.Yes);
                form.BtnClear.PerformClick();
                Assert.Equal(new[] { "Clear All Data in Table?", "Clear All Data in Table?" }, ui.Messages);
                Assert.Empty(Ui.Table(form, "DT_Save").Rows);
                // After Yes, the grid, status, department, count and Submit button are all reset.
                Assert.Empty(((DataTable)form.DataGrid1.DataSource).Rows);
                Assert.Equal("", form.LblStatus.Text);
                Assert.Equal("", form.CboDepartment.Text);
                Assert.Equal("0", form.LblCount.Text);
                Assert.False(form.BtnSubmit.Enabled);
            });
        }

        [Fact]
        public void SaveWritesTheRecordedScansWithTheirSchema()
        {
            Ui.Run(ui => {
                Form1 form = ui.Start();
                // With nothing scanned, Save only shows No Data to Save.
                ui.Reply();
                form.BtnSave.PerformClick();

                form.CboDepartment.SelectedValue = "ACC";
                Ui.Scan(form, "ACC-0002");
                Ui.Scan(form, "HR-0001");
                string offered = null;
                // The suggested name is read while the save dialog is open, before its Save button
                // is clicked.
                ui.Answer(f => { offered = form.SaveFileDialog1.FileName; Ui.Click(f, "Save"); }).Reply();
                form.BtnSave.PerformClick();

                Assert.Equal(new[] { "No Data to Save.", "Save File Completed" }, ui.Messages);
                // The name is Asset-, the branch, today's date and a number of 1 to 6 digits.
                Assert.Matches(new Regex("^Asset-WELLGROW-" + DateTime.Now.ToString("yyyyMMdd") + @"-\d{1,6}\.xml$"), offered);
                // Submit becomes enabled only after a successful save.
                Assert.True(form.BtnSubmit.Enabled);
                DataTable read = new DataTable();
                read.ReadXml(Path.Combine(ui.Folder, offered));
                Assert.Equal("CS_ASSET", read.TableName);
                Assert.Equal(new[] { "ACC-0002", "HR-0001" }, Codes(read));
                // The file keeps the schema: 11 columns, with ASSET_CODE as the single primary
                // key.
                Assert.Equal(11, read.Columns.Count);
                Assert.Equal("ASSET_CODE", read.PrimaryKey.Single().ColumnName);
            });
        }

        [Fact]
        public void SubmitSendsTheScansAndClearsOnlyWhenTheServiceAccepts()
        {
            Ui.Run(ui => {
                // Signs in as U002, so the later direct submit as U001 comes from a different
                // checker.
                Form1 form = ui.Start("U002");
                form.CboDepartment.SelectedValue = "ACC";
                Ui.Scan(form, "ACC-0001");
                ui.Answer(f => Ui.Click(f, "Save")).Reply();
                form.BtnSave.PerformClick();
                ui.Reply(DialogResult.Yes).Reply();
                form.BtnSubmit.PerformClick();

                Assert.Equal(new[] { "Save File Completed", "Submit this Asset List?", "Submit Successfully." }, ui.Messages);
                Assert.Empty(Ui.Table(form, "DT_Save").Rows);
                Assert.False(form.BtnSubmit.Enabled);
                DataTable asset = ui.Service.ASS_CH_GetAssetByAssetCode("ACC-0001");
                // A submitted asset comes back from the service with CHECK_FLAG set to *.
                Assert.Equal("*", asset.Rows[0]["CHECK_FLAG"]);

                // Another checker submits ACC-0002 after it was scanned here: the service refuses.
                // The first file goes, since a save in the same second takes the same name.
                File.Delete(form.SaveFileDialog1.FileName);
                // Cleared so the second round's messages can be compared on their own.
                ui.Messages.Clear();
                form.CboDepartment.SelectedValue = "ACC";
                // ACC-0001 is now checked, so only two ACC assets are listed.
                Assert.Equal("2", form.LblCount.Text);
                Ui.Scan(form, "ACC-0002");
                ui.Answer(f => Ui.Click(f, "Save")).Reply();
                form.BtnSave.PerformClick();
                string reason = "";
                // This direct submit must succeed, which makes the form's own submit of ACC-0002
                // fail below.
                Assert.True(ui.Service.ASS_CH_Submit(Recorded("ACC-0002"), "U001", ref reason));
                ui.Reply(DialogResult.Yes).Reply();
                form.BtnSubmit.PerformClick();

                // On refusal the service's reason is shown, and both the recorded scan and the
                // enabled Submit button remain.
                Assert.Equal(new[] { "Save File Completed", "Submit this Asset List?", "Asset ACC-0002 is already checked." }, ui.Messages);
                Assert.Equal(new[] { "ACC-0002" }, Codes(Ui.Table(form, "DT_Save")));
                Assert.True(form.BtnSubmit.Enabled);
            });
        }

        [Fact]
        public void ClosingSwitchesTheScannerOffAndDisposesTheHelperForms()
        {
            Ui.Run(ui => {
                Form1 form = ui.Start();
                // Start-up leaves the scanner enabled.
                Assert.True(form.Barcode1.EnableScanner);
                // Taken before closing so that their disposal can be checked afterwards.
                Form[] helpers = { My.MyProject.Forms.SelectServerForm, My.MyProject.Forms.InputUserForm };

                form.Close();

                Assert.False(form.Barcode1.EnableScanner);
                Assert.True(form.IsDisposed);
                // Closing Form1 must also dispose the server and sign-in dialogs.
                Assert.All(helpers, f => Assert.True(f.IsDisposed));
            });
        }
    }
}

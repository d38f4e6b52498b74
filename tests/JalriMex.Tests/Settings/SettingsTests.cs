/*
 * Exercises three parts of the main program through its AutoFac-resolved windows and BLLs. The
 * first is the settings dialog saving and reloading ini values, including the unit-price places
 * that FrmBase reads. The second is the log viewer listing, searching and deleting a log file that
 * log4net writes. The third is the SQL console's statements and errors on the local database. Five
 * ini keys are captured when the instance is created and written back in Dispose, and the edition
 * is reset to NONE, so the tests leave the ini as they found it.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.Settings
{
    /// <summary>
    /// The settings dialog, the log viewer and the SQL console of the main program, through
    /// the program's windows and BLLs as AutoFac wires them, on the program's own ini and database.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Every ini key that a test here writes. saved holds their values in the same order.
        /// </summary>
        static readonly string[] Names = { "dj_digit", "PRINTCLEANSP", "queryselfshop", "PRINTERNAME1", "PRINTERNAME2" };
        readonly string[] saved = Names.Select(k => BaseUtil.ini.GetValue(Global.Remember, k)).ToArray();

        public void Dispose()
        {
            // Restores by index, so Names and saved must stay in the same order.
            for (int i = 0; i < Names.Length; i++) BaseUtil.ini.SetValue(Global.Remember, Names[i], saved[i]);
            PUtil.TYPE = PTYPE.NONE;
        }

        /// <summary>Reads the unit-price places as the print and item windows do.</summary>
        class PriceWindow : FrmBase
        {
            /// <summary>
            /// Exposes FrmBase's _dj_digit, the number of decimal places for unit prices, to the
            /// asserts.
            /// </summary>
            public int Places => _dj_digit;
        }

        [Fact]
        public void Settings_saved_in_the_dialog_are_read_back_by_it_and_by_the_price_places_of_printing()
        {
            PUtil.TYPE = PTYPE.LBL;
            // With dj_digit empty, both FrmBase and the dialog's combo box must fall back to 2
            // places.
            BaseUtil.ini.SetValue(Global.Remember, "dj_digit", "");
            // PRINTCLEANSP starts at 0, so checking UI0205 and saving shows up as a change to 1.
            BaseUtil.ini.SetValue(Global.Remember, "PRINTCLEANSP", "0");

            Ui.Run(() =>
            {
                var form = AutoFac.Resolve<FrmSetting>();
                form.Show();
                // Read while the dialog is open and before any save, so this is the default for an
                // empty key.
                Assert.Equal(2, new PriceWindow().Places);
                Assert.Equal("2", Ui.Field<ComboBoxEx>(form, "UI0202").Value);
                Ui.Field<ComboBoxEx>(form, "UI0202").Value = "3";
                Ui.Field<RadioBoxEx>(form, "UI0205").Checked = true;
                Ui.Field<RadioBoxEx>(form, "ck_queryselfshop").Checked = true;
                // Calls the confirm handler directly. The dialog writes the ini and disposes
                // itself, which Until waits for.
                form.BtnConfirm_Click(null, null);
                Assert.True(Ui.Until(() => form.IsDisposed, 20), form.Text + " did not close");
            });

            // The combo's 3 is saved as is, and each checked radio box is stored as "1".
            Assert.Equal(("3", "1", "1"), (BaseUtil.ini.GetValue(Global.Remember, "dj_digit"), BaseUtil.ini.GetValue(Global.Remember, "PRINTCLEANSP"), BaseUtil.ini.GetValue(Global.Remember, "queryselfshop")));
            Ui.Run(() =>
            {
                var form = AutoFac.Resolve<FrmSetting>();
                form.Show();
                // A fresh dialog shows the saved values, so the save round-trips through the ini.
                Assert.Equal("3", Ui.Field<ComboBoxEx>(form, "UI0202").Value);
                Assert.True(Ui.Field<RadioBoxEx>(form, "UI0205").Checked);
                Assert.True(Ui.Field<RadioBoxEx>(form, "ck_queryselfshop").Checked);
                var prices = new PriceWindow();
                // A window created after the save reads 3 places from the new setting.
                Assert.Equal(3, prices.Places);
                prices.InitDigit();
            });
        }

        [Fact]
        public void The_log_viewer_lists_the_log_files_shows_and_searches_one_and_deletes_it()
        {
            // The program's folder ends with a separator, this test host's does not: Log's folder
            // (cache\logs\ under it) and DirUtil.LogsDir differ here, so Log writes where the program's
            // would.
            var logs = new DirectoryInfo(DirUtil.LogsDir.Replace('\\', '/'));
            // Single() requires the log4net repository to hold exactly one appender, and the cast
            // requires it to be a FileAppender.
            var appender = (log4net.Appender.FileAppender)Log._ILOG.Logger.Repository.GetAppenders().Single();
            // Remembered with a trailing separator, so the finally block can point the appender
            // back at the host's folder.
            var hostLogs = Path.GetDirectoryName(appender.File) + "/";
            appender.File = DirUtil.LogsDir;
            // ActivateOptions reopens the file under the new path. Without it the appender keeps
            // writing to the old file.
            appender.ActivateOptions();
            try
            {
                var marker = "settings-test-" + Guid.NewGuid().ToString("N");
                Log.Info(marker);
                // The file written most recently is taken to be the one that holds the marker.
                var file = logs.GetFiles().OrderByDescending(f => f.LastWriteTime).First().FullName;
                Assert.Contains(marker, File.ReadAllText(file));

                Ui.Run(() =>
                {
                    var form = AutoFac.Resolve<FrmLogs>();
                    form.Show();
                    var list = form.Controls.Find("flpMenus", true).Single();
                    // Each entry of flpMenus is named after its file and labelled with the first
                    // ten characters of the file name.
                    Assert.Contains(list.Controls.Cast<Control>(), label => Path.GetFileName(label.Name) == Path.GetFileName(file) && label.Text == Path.GetFileName(file).Substring(0, 10));
                    var text = Ui.Field<RichTextBox>(form, "richTextBox1");
                    Assert.Contains(marker, text.Text);

                    Ui.Key(form, Keys.Control | Keys.F);
                    // Ctrl+F opens the find window, which the form holds in its frm field.
                    var find = Ui.Field<FrmFindText>(form, "frm");
                    find.TextSearch = marker;
                    Ui.Call(find, "UI03_Click", null, EventArgs.Empty);
                    // A hit selects the first occurrence of the marker in the viewer's text.
                    Assert.Equal((text.Text.IndexOf(marker), marker), (text.SelectionStart, text.SelectedText));
                    find.Close();

                    Ui.Confirm();
                    Ui.Key(form, Keys.Control | Keys.D);
                    // After Ctrl+D the file is gone from disk and its text from the viewer.
                    Assert.False(File.Exists(file));
                    Assert.DoesNotContain(marker, text.Text);
                });
            }
            finally
            {
                // Runs even when an assert fails, so later tests log to the host's folder again.
                appender.File = hostLogs;
                appender.ActivateOptions();
            }
        }

        [Fact]
        public void The_console_runs_statements_on_the_local_database_and_shows_the_databases_error()
        {
            // The local database update runs first, so tb_print_report exists for the statements
            // below.
            AutoFac.Resolve<IDbUpdateBLL>().Update();
            var console = AutoFac.Resolve<IDbMgrBLL>();

            // Execute reports success with the message 执行成功. The row is deleted again at the end
            // of the test.
            var done = console.Execute("insert into tb_print_report (id, id_template, content_template, rq_create, flag_state, flag_delete) values ('console-1', 'tpl', '', '2024-05-01 10:00:00', 0, 0)");
            Assert.True(done.Success);
            Assert.Equal("执行成功", done.Message.Single());
            var read = console.GetDataTable("select id_template from tb_print_report where id = 'console-1'");
            Assert.Equal("tpl", ((DataTable)read.Data).Rows.Cast<DataRow>().Single()[0]);
            // The console window runs a query typed in capitals too.
            Ui.Run(() =>
            {
                var form = AutoFac.Resolve<FrmDbMgr>();
                form.Show();
                var grid = Ui.Field<DataGridViewEx>(form, "UI03").dgv;
                Ui.Field<TextBox>(form, "UI0201").Text = "SELECT id_template FROM tb_print_report WHERE id = 'console-1'";
                Ui.Call(form, "BtnConfirm_Click", null, EventArgs.Empty);
                // The grid may be filled after the click returns, so the test waits until its
                // DataSource is a DataTable.
                Assert.True(Ui.Until(() => grid.DataSource is DataTable, 10));
                Assert.Equal("tpl", ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single()[0]);
            });

            // Errors come back in the result rather than as exceptions: Success is false and the
            // message holds the database's own text.
            var wrong = console.GetDataTable("select * from tb_nothing");
            Assert.False(wrong.Success);
            Assert.Contains("no such table: tb_nothing", wrong.Message.Single());
            // "delete" without "from" is rejected by the database, and its syntax error is passed
            // through in the message.
            Assert.Contains("syntax error", console.Execute("delete tb_print_report").Message.Single());

            // Removes the inserted row so that the table is left as it was.
            Assert.True(console.Execute("delete from tb_print_report where id = 'console-1'").Success);
        }
    }
}

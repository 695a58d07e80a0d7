/*
 * Drives the Misyu input box against a real sub-database. Rows are inserted directly with Npgsql,
 * and the box is shown modelessly so its controls can be clicked and read. The file also checks
 * the error rules of dbsvex and websqlcmd.
 */
using Npgsql;
using SysKobo.DBService;
using SysKobo.Stdlib;
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Tests {
    // Needs the sub-database misyu_test with T_MISYU_COMMENT, made by test.sh.
    public class MisyuInputBoxTests {
        const string SubDb = "misyu_test";

        /// <summary>
        /// Inserts one comment row; day is the day of the month, and term fills the host column.
        /// </summary>
        static void Add(string txt, int day, string term, string delflg = "0") {
            var cs = new NpgsqlConnectionStringBuilder(iniFile.GetIniString("DBService", "ConnectionString", string.Empty)) { Database = SubDb };
            using (var con = new NpgsqlConnection(cs.ConnectionString))
            using (var cmd = new NpgsqlCommand("insert into T_MISYU_COMMENT (TXT, INPDATE, DELFLG, TERM) values (@t, @d, @f, @h)", con)) {
                cmd.Parameters.AddWithValue("t", txt);
                cmd.Parameters.AddWithValue("d", new DateTime(2026, 12, day));
                cmd.Parameters.AddWithValue("f", delflg);
                cmd.Parameters.AddWithValue("h", term);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static Medical.Misyu.InputBox Open() {
            var box = new Medical.Misyu.InputBox() { strMisyuSubDB = SubDb };
            box.Show();
            return box;
        }

        static ComboBox Combo(Form box) {
            // Controls.Find also searches nested controls, and [0] throws if the box has no
            // control of that name.
            return (ComboBox)box.Controls.Find("comboBox1", true)[0];
        }

        static void ClickUp(Form box) {
            ((Button)box.Controls.Find("button1", true)[0]).PerformClick();
        }

        [Fact]
        public void ListsThisHostsCommentsSortsFromMenuAndCopiesChoice() {
            string host = Dns.GetHostName();
            Add("A", 1, host); Add("A", 2, host);
            Add("C", 3, host); Add("C", 4, host);
            Add("B", 5, host);
            // Three rows from another host and three with DELFLG "1" would outnumber every real
            // comment, so the expected lists show that both kinds are left out.
            for (int i = 0; i < 3; i++) {
                Add("X", 6, "other-host");
                Add("D", 7, host, "1");
            }
            iniFile.WriteIniString("InputBox", "SortMenu", "True");

            using (var box = Open()) {
                // The default order is not newest first: by latest row alone it would be B, C, A.
                Assert.Equal(new object[] { "C", "A", "B" }, Combo(box).Items.Cast<object>());
                box.ContextMenuStrip.Items.Cast<ToolStripItem>().First(m => m.Text == "コメントが新しい順").PerformClick();
                // Newest first by latest row: B (day 5), C (day 4), A (day 2).
                Assert.Equal(new object[] { "B", "C", "A" }, Combo(box).Items.Cast<object>());
                box.textBox1.Text = "typed";
                // With no item selected, the up button leaves the typed text as it is.
                ClickUp(box);
                Assert.Equal("typed", box.textBox1.Text);
            }
            using (var box = Open()) {
                // A fresh box starts in the order chosen in the previous one, so that choice
                // outlives the box.
                Assert.Equal(new object[] { "B", "C", "A" }, Combo(box).Items.Cast<object>());
                Combo(box).SelectedIndex = 1;
                ClickUp(box);
                Assert.Equal("C", box.textBox1.Text);
            }
        }

        [Fact]
        public void UnknownSubDatabaseAndFailingSqlAreServiceErrors() {
            using (websqlcmd ws = dbsvex.SetDataServer(null, "no_such_db", string.Empty)) {
                Assert.True(dbsvex.IsServiceError(ws));
            }
            using (websqlcmd ws = dbsvex.SetDataServer(null, SubDb, string.Empty)) {
                Assert.False(dbsvex.IsServiceError(ws));
                // fill does not throw on a table that does not exist; the failure shows only
                // through LastError.
                ws.fill(new[] { "select * from no_such_table" });
                Assert.True(dbsvex.IsServiceError(ws));
            }
        }
    }
}

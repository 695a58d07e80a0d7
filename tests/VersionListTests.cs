/*
 * Checks the version list window and the FileVersionInfo helpers on a temp folder built for each
 * test. Tests in the assembly run one at a time because they share the ini file and the
 * process-wide Application.OpenForms list, and one of them changes the thread's file user id.
 */
using SysKobo.Stdlib;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UseApp;
using UseApp.UForm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own GUID-named folder, and
    /// Dispose deletes that folder with everything in it.
    /// </summary>
    public class VersionListTests : IDisposable {
        readonly string dir = Path.Combine(Path.GetTempPath(), "versionlist-" + Guid.NewGuid().ToString("N"));

        // a.dll (version 1.0.0.0, company SysKobo), sub/z.exe, note.txt
        public VersionListTests() {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // Copies of built assemblies serve as real versioned files: the SysKobo library as
            // a.dll and the UseApp program as sub/z.exe.
            File.Copy(typeof(Tool).Assembly.Location, Path.Combine(dir, "a.dll"));
            File.Copy(typeof(VersionList).Assembly.Location, Path.Combine(dir, "sub", "z.exe"));
            File.WriteAllText(Path.Combine(dir, "note.txt"), "note");
        }

        public void Dispose() {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// chmod with mode 0 removes every permission bit; these libc calls tie the tests to Linux.
        /// </summary>
        [DllImport("libc")] static extern int chmod(string path, int mode);
        // file checks of this thread as another user, so root too is refused a locked folder
        [DllImport("libc")] static extern int setfsuid(int fsuid);

        static string[] Names(DataTable dt) {
            return dt.Rows.Cast<DataRow>().Select(r => (string)r["ファイル名"]).ToArray();
        }

        // Clicks フォルダ選択 and answers the folder dialog with OK or Cancel.
        static void ClickFolderButton(VersionList form, bool ok) {
            var timer = new Timer() { Interval = 500 };
            // The dialog is modal, so the click below blocks. The timer ticks inside the dialog's
            // own message loop every 500 ms until the last open form shows the wanted button.
            timer.Tick += (s, e) => {
                Button button = Application.OpenForms.Cast<Form>().Last().Controls.OfType<Button>()
                    .FirstOrDefault(b => b.Visible && b.Text == (ok ? "OK" : "Cancel"));
                if (button == null) { return; }
                // Stopped before the click so that a later tick cannot press a button again.
                timer.Stop();
                button.PerformClick();
            };
            timer.Start();
            form.toolStripButton01_Click(form, EventArgs.Empty);
        }

        [Fact]
        public void FolderButtonListsVersionsAndCancelKeepsGrid() {
            using (var form = new VersionList()) {
                form.Show();
                // the folder chosen last time, where the dialog opens
                typeof(VersionList).GetField("SelectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir);
                ClickFolderButton(form, true);
                var grid = (DataGridView)form.Controls.Find("dataGridView1", true)[0];
                // z.exe from the subfolder comes before a.dll, and note.txt is not listed.
                Assert.Equal(new object[] { "z.exe", "a.dll" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("1.0.0.0", grid.Rows[1].Cells[1].Value);

                ClickFolderButton(form, false);
                Assert.Equal(2, grid.Rows.Count);
                // Cancel keeps both rows and closes the dialog, leaving this form as the only one
                // open.
                Assert.Single(Application.OpenForms);
            }
        }

        [Fact]
        public void FileVersionRules() {
            Assert.Equal(new[] { "z.exe", "a.dll" }, Names(FileVersionInfo.GetViewVersion(null, dir)));
            // A folder that does not exist lists the same files as the program folder.
            Assert.Equal(Names(FileVersionInfo.GetViewVersion(null, Tool.GetAppPath())), Names(FileVersionInfo.GetViewVersion(null, Path.Combine(dir, "missing"))));
            // The All variant also lists note.txt, which gives three rows.
            Assert.Equal(3, FileVersionInfo.GetViewVersionAll(null, dir).Rows.Count);

            Assert.Null(FileVersionInfo.GetFileVersion(null, Path.Combine(dir, "missing.exe")));
            // A file without a version gives an empty table when the flag is true, while an absent
            // file gives null.
            Assert.Empty(FileVersionInfo.GetFileVersion(null, Path.Combine(dir, "note.txt"), true).Rows);
            Assert.Single(FileVersionInfo.GetFileVersion(null, Path.Combine(dir, "a.dll"), true).Rows);

            // a subfolder that can't be read is skipped
            chmod(Directory.CreateDirectory(Path.Combine(dir, "locked")).FullName, 0);
            // A non-zero id makes the locked folder's permissions apply; the finally block sets it
            // back to 0 so later tests keep full access.
            setfsuid(65534);
            try {
                Assert.Equal(new[] { "z.exe", "a.dll" }, Names(FileVersionInfo.GetViewVersion(null, dir)));
                Assert.Equal(3, FileVersionInfo.GetViewVersionAll(null, dir).Rows.Count);
            }
            finally { setfsuid(0); }
        }
    }
}

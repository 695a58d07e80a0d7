/*
 * Starts the file version list window, setting bAll before Application.Run shows it when any
 * argument equals /all in any letter case, such as /ALL.
 */
using System;
using System.Windows.Forms;
using UseApp.UForm;

namespace UseApp {
    static class Program {
        /// <summary>
        /// ファイルバージョン一覧を開く。引数 /all なら全ファイルを一覧する
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new VersionList();
            form.bAll = Array.Exists(args, a => string.Equals(a, "/all", StringComparison.OrdinalIgnoreCase));
            Application.Run(form);
        }
    }
}

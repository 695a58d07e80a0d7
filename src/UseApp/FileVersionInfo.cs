/*
 * Builds DataTables that describe files by their version resource and file-system details. The
 * public methods cover every file under a folder, the .exe and .dll files under a folder, or one
 * file; the folder forms fall back to the application path when the folder is empty or missing.
 * Each gathers paths with the recursive GetFiles and passes each one to the private
 * GetViewVersion, which appends one row to the table and returns a tab-separated line that is
 * written to the console.
 */
using SysKobo.DBService;
using SysKobo.Resources;
using SysKobo.Stdlib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
#region " Imports Zip"
using System.IO.Compression;
#endregion
using UseDBAccess;

namespace UseApp {
    public class FileVersionInfo {
        public static DataTable GetViewVersionAll(object sender, string strPath) {
            DataTable dtVersion = CreateInfoTable();

            if (string.IsNullOrEmpty(strPath) || !Directory.Exists(strPath)) {
                strPath = Tool.GetAppPath();
            }
            var di = new DirectoryInfo(strPath);
            // Every file of any type in all subfolders gets a row, not only executables and
            // libraries.
            // Subfolders that can't be read are skipped.
            var files = GetFiles(di, "*.*");

            foreach (var file in files) {
                Console.WriteLine(GetViewVersion(sender, dtVersion, file.FullName));
            }

            return dtVersion;
        }

        public static DataTable GetViewVersion(object sender, string strPath) {
            DataTable dtVersion = CreateInfoTable();

            if (string.IsNullOrEmpty(strPath) || !Directory.Exists(strPath)) {
                strPath = Tool.GetAppPath();
            }
            var di = new DirectoryInfo(strPath);
            // The two searches run separately, so all .exe rows come before all .dll rows. A
            // three-letter pattern such as *.exe also matches longer extensions that start with
            // it.
            // Subfolders that can't be read are skipped.
            var files = GetFiles(di, "*.exe");
            var files2 = GetFiles(di, "*.dll");

            foreach (var file in files) {
                Console.WriteLine(GetViewVersion(sender, dtVersion, file.FullName));
            }

            foreach (var file in files2) {
                Console.WriteLine(GetViewVersion(sender, dtVersion, file.FullName));
            }

            return dtVersion;
        }

        public static DataTable GetFileVersion(object sender, string strFile, bool IsEXE = false) {
            DataTable dtVersion = CreateInfoTable();

            // A missing file gives null instead of an empty table, so callers must check for null.
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile)) {
                return null;
            }

            // IsEXE is passed as IsCoBlk, so with true a file without a company name yields a
            // table with no rows.
            Console.WriteLine(GetViewVersion(sender, dtVersion, strFile, IsEXE));

            return dtVersion;
        }

        /// <summary>　　フォルダとそのサブフォルダのファイルを探します。読めないフォルダは飛ばします。</summary>
        static private FileInfo[] GetFiles(DirectoryInfo di, string searchPattern) {
            // Lists a folder's own files before its subfolders'. A refusal keeps whatever was
            // gathered before it: if a folder's files can be read but GetDirectories is refused,
            // those files stay and its subfolders are skipped. Other exceptions pass to the
            // caller.
            var files = new List<FileInfo>();
            try {
                files.AddRange(di.GetFiles(searchPattern));
                foreach (var sub in di.GetDirectories()) {
                    files.AddRange(GetFiles(sub, searchPattern));
                }
            }
            catch (UnauthorizedAccessException) { }
            return files.ToArray();
        }

        /// <summary>
        /// Seventeen columns; only ファイルサイズ is typed as double, and every other column holds
        /// strings.
        /// </summary>
        static private DataTable CreateInfoTable() {
            return new DataTable() {
                Columns = {
                        "ファイル名","バージョン","会社名","製品名","タイトル","説明","著作権","商標"
                    ,"言語","製品ビルド番号","デバッグ情報","フォルダ","拡張子",{ "ファイルサイズ", typeof(double) }
                    ,"作成日時","更新日時","アクセス日時"
                }
            };
        }

        /// <summary>　　ファイルのバージョン情報を表に追加します。</summary>
        /// <param name="sender">This</param>
        /// <param name="dt">追加先の表</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="IsCoBlk">会社名が無いファイルを除外する</param>
        /// <returns>ファイル名、バージョン、会社名</returns>
        static private string GetViewVersion(object sender, DataTable dt, string fileName, bool IsCoBlk = false) {
            string strWork = string.Empty;

            // A file that has disappeared since the listing adds no row and returns an empty line.
            if (!File.Exists(fileName)) {
                return string.Empty;
            }

            System.Diagnostics.FileVersionInfo fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName);
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);

            strWork = $"{Path.GetFileName(fileName)}{'\t'}{fv.FileVersion}{'\t'}{fv.CompanyName}";
            // Runs after strWork is built, but strWork is only returned when a row is added.
            if (IsCoBlk && string.IsNullOrEmpty(fv.CompanyName)) {
                return string.Empty;
            }

            // Values match the columns by position, so タイトル gets FileDescription and 説明 gets
            // Comments; the length string is converted to double by the table.
            dt.Rows.Add(
                Path.GetFileName(fileName)
                , fv.FileVersion
                , fv.CompanyName
                , fv.ProductName , fv.FileDescription, fv.Comments, fv.LegalCopyright, fv.LegalTrademarks
                , fv.Language, fv.ProductBuildPart, $"{fv.IsDebug}", Path.GetDirectoryName(fileName), Path.GetExtension(fileName)
                , fi.Length.ToString(), fi.CreationTime, fi.LastWriteTime, fi.LastAccessTime
                );

            return strWork;
        }

    }
}

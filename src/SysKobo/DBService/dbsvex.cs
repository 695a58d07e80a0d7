/*
 * Opens a PostgreSQL connection to one database on the data server and reports failure through the
 * returned websqlcmd instead of throwing, so callers check IsServiceError before using it.
 */
using Npgsql;
using SysKobo.Stdlib;
using System;
using System.Windows.Forms;

namespace SysKobo.DBService {
    /// <summary>
    /// データサーバー (設定ファイルの [DBService] ConnectionString) への接続
    /// </summary>
    public static class dbsvex {
        /// <summary>データサーバーのデータベース subDb につなぐ。失敗は例外にせず戻り値に記録する</summary>
        /// <param name="owner">呼び出し元の画面</param>
        /// <param name="subDb">サブDB名 (データベース名)</param>
        /// <param name="strOption">未使用 (呼び出し側は空を渡す)</param>
        public static websqlcmd SetDataServer(IWin32Window owner, string subDb, string strOption) {
            var ws = new websqlcmd();
            try {
                // Server and credentials come from the ini connection string and only Database is
                // replaced, so one setting serves every sub-database.
                var cs = new NpgsqlConnectionStringBuilder(iniFile.GetIniString("DBService", "ConnectionString", string.Empty)) { Database = subDb };
                ws.Connection = new NpgsqlConnection(cs.ConnectionString);
                ws.Connection.Open();
            } catch (Exception ex) {
                // A failure while parsing or opening still returns ws, possibly holding an
                // unopened connection, so it still needs disposing.
                ws.LastError = ex;
            }
            return ws;
        }

        /// <summary>ws が無いか、その最後の処理が失敗していれば true</summary>
        public static bool IsServiceError(websqlcmd ws) {
            return ws == null || ws.LastError != null;
        }
    }
}

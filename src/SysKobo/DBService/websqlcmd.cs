/*
 * Runs a batch of queries on the connection that dbsvex.SetDataServer opened and keeps the last
 * error instead of throwing; disposing closes that connection.
 */
using Npgsql;
using System;
using System.Data;

namespace SysKobo.DBService {
    /// <summary>
    /// データサーバーへの SQL 実行。Dispose で接続を閉じる
    /// </summary>
    public class websqlcmd : IDisposable {
        internal NpgsqlConnection Connection;

        /// <summary>最後の処理のエラー。成功なら null</summary>
        public Exception LastError;

        /// <summary>空でない SQL ごとに表を一つ返す。失敗は LastError に記録する</summary>
        public DataSet fill(string[] strSQL) {
            var ds = new DataSet();
            // Cleared on each call, so LastError covers only this batch. The first failing query
            // ends the loop and earlier tables stay in the result: {"select 1", "", "bad"} returns
            // one table with LastError set.
            LastError = null;
            try {
                foreach (string sql in strSQL) {
                    if (string.IsNullOrEmpty(sql)) { continue; }
                    var dt = new DataTable();
                    using (var da = new NpgsqlDataAdapter(sql, Connection)) {
                        da.Fill(dt);
                    }
                    ds.Tables.Add(dt);
                }
            } catch (Exception ex) {
                LastError = ex;
            }
            return ds;
        }

        public void Dispose() {
            Connection?.Dispose();
        }
    }
}

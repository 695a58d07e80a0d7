/*
 * Gives the program folder, which locates the ini file, and an emptiness check in which null and
 * "" count as empty but " " does not.
 */
using System;

namespace SysKobo.Stdlib {
    /// <summary>
    /// 共通ツール
    /// </summary>
    public static class Tool {
        /// <summary>実行中のプログラムのフォルダ</summary>
        public static string GetAppPath() {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>文字列が空でなければ true</summary>
        public static bool IsNoEmpty(string str) {
            return !string.IsNullOrEmpty(str);
        }
    }
}

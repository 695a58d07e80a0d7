/*
 * Shows the last error of a websqlcmd in an error box; a null ws or null LastError still shows the
 * box, but with no message text.
 */
using SysKobo.DBService;
using SysKobo.Resources;
using System.Windows.Forms;

namespace SysKobo.Stdlib {
    /// <summary>
    /// エラー表示
    /// </summary>
    public static class errinfo {
        /// <summary>ws のエラーを owner の上にメッセージボックスで表示する</summary>
        public static void MsgShow(IWin32Window owner, websqlcmd ws) {
            MessageBox.Show(owner, ws?.LastError?.Message, StrResource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

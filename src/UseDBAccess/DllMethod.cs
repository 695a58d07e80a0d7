/*
 * Keeps at most one modeless wait window in a static field: every call first closes any open one,
 * then a show request builds a fresh window centred over the owner.
 */
using SysKobo.Resources;
using SysKobo.Stdlib;
using System.Drawing;
using System.Windows.Forms;

namespace UseDBAccess {
    /// <summary>
    /// 画面の共通処理
    /// </summary>
    public static class DllMethod {
        static Form waitForm;

        /// <summary>true: owner の上に待機画面をモードレスで出す。false: 閉じる</summary>
        /// <param name="message">表示文字列。空なら既定の文字列</param>
        public static void WaitFormShow(bool show, Form owner, string message) {
            if (waitForm != null) {
                waitForm.Close();
                waitForm = null;
            }
            if (!show) { return; }

            waitForm = new Form() {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                ClientSize = new Size(300, 60),
                Text = string.Empty
            };
            waitForm.Controls.Add(new Label() {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Tool.IsNoEmpty(message) ? message : StrResource.WaitMessage
            });
            if (owner != null) {
                // Uses outer sizes: an owner at Left 100 and 800 wide with a form 300 wide gives
                // Left 350. With no owner, the manual start position keeps the default Location.
                waitForm.Location = new Point(owner.Left + (owner.Width - waitForm.Width) / 2, owner.Top + (owner.Height - waitForm.Height) / 2);
            }
            waitForm.Show(owner);
            // Refresh paints the label at once, so it appears even while the caller keeps the UI
            // thread busy.
            waitForm.Refresh();
        }
    }
}

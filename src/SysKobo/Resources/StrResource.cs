/*
 * Fixed texts for the wait window and the caption of the error box.
 */
namespace SysKobo.Resources {
    /// <summary>
    /// フレームワークが表示する文字列
    /// </summary>
    public static class StrResource {
        public const string WaitMessage = "処理中です。しばらくお待ちください。";
        public const string ErrorCaption = "エラー";
    }
}

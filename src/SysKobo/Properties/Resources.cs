/*
 * Each read of Search creates a new blank 32 by 32 bitmap that the caller then owns.
 */
using System.Drawing;

namespace SysKobo.Properties {
    /// <summary>
    /// 画像リソース。絵は無いので空白のプレースホルダー
    /// </summary>
    public static class Resources {
        public static Bitmap Search {
            get { return new Bitmap(32, 32); }
        }
    }
}

/*
 * Holds fields describing one window, including two IntPtr values, without behavior.
 */
using System;

namespace UseApp.WordPad
{
    class Window
    {
        public string ClassName;
        public string Title;
        public IntPtr hWnd;
        public int Style;
        public IntPtr hParentWindow;
    }
}

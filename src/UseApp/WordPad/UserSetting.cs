/*
 * Holds user settings as public fields; seltext starts as six null entries per instance.
 */
using UseDBAccess;

namespace UseApp.WordPad
{
    class UserSetting
    {
        public bool update;
        public bool topmost;
        public int selkbn;
        public bool selStyle;
        public int Opacity;
        public bool Clipboard;
        public string[] seltext = new string[6];

    }
}

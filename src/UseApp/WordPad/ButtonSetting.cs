/*
 * Holds one button's settings as public fields with no validation or behavior beyond text
 * formatting.
 */
using System.Windows.Forms;
using UseDBAccess;

namespace UseApp.WordPad
{
    class ButtonSetting
    {
        public int sid;
        public int Row;
        public int Column;
        public string strText;
        public bool bctrl;
        public bool bCustom;
        public bool bClose;
        public bool bgdb;
        public string strApp;

        public override string ToString()
        {
            // Only sid, Row and Column appear, space-separated; sid 3, Row 1, Column 2 gives "3 1
            // 2".
            return $"{sid} {Row} {Column}";
        }
    }
}

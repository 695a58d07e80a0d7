using System.Windows.Forms;

namespace UseDBAccess.UForm {
    /// <summary>
    /// 入力ボックス (基本)。呼び出し側が label1 に問いを入れ、OK なら textBox1 を読む
    /// </summary>
    public partial class InputBox : Form {
        public InputBox() {
            InitializeComponent();
        }
    }
}

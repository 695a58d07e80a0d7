/*
 * Opens the Misyu input box on the sub-database named by the first argument, or an empty name when
 * none is given, sets its prompt, and prints the typed text only when the user confirms with OK.
 */
using System;
using System.Windows.Forms;

namespace MisyuInput {
    /// <summary>
    /// 呼び出し側の例: コマンドラインのサブDBで未収コメントの入力ボックスを開き、OK なら入力を出力する
    /// </summary>
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            using (var box = new Medical.Misyu.InputBox()) {
                box.strMisyuSubDB = args.Length > 0 ? args[0] : string.Empty;
                box.label1.Text = "コメントを入力してください。";
                if (box.ShowDialog() == DialogResult.OK) {
                    Console.WriteLine(box.textBox1.Text);
                }
            }
        }
    }
}

/*
 * Shows DTable in a read-only grid through its DefaultView, so a row filter narrows what is shown
 * without changing the table itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace UseDBAccess.USuccession {
    /// <summary>
    /// 一覧画面 (基本)。DTable を表に表示する
    /// </summary>
    public partial class Succession03 : Form {
        /// <summary>表に表示するデータ</summary>
        public DataTable DTable;

        public Succession03() {
            InitializeComponent();
        }

        /// <summary>DTable を表に表示する。strFilter は行フィルター、空なら全行</summary>
        public void SetDataGridView(string strFilter) {
            // DTable must be set before this call; RowFilter takes DataView expressions such as
            // "NAME = 'A'".
            DTable.DefaultView.RowFilter = strFilter;
            dataGridView1.DataSource = DTable.DefaultView;
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}

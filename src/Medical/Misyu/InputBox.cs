/*
 * Shows earlier comment texts in a drop-down so that one can be copied into textBox1. On load, the
 * sort order is read from the ini file under the form's Name, and the list is filled from
 * T_MISYU_COMMENT through the data server named by strMisyuSubDB; while that field is empty
 * nothing is loaded, so a caller has to set it before the form loads. The two context-menu items
 * change the order, reload the list and save the choice. The menu's Opening handler sets the check
 * marks from the same bSortMenu field.
 */
using SysKobo.DBService;
using SysKobo.Stdlib;
using System;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Windows.Forms;

namespace Medical.Misyu {
    /// <summary>
    /// 入力ボックス
    /// </summary>
     public partial class InputBox : UseDBAccess.UForm.InputBox {
    /// <summary>
    /// 入力ボックス
    /// </summary>
        public InputBox() :base() {
            InitializeComponent();
            
            if (this.DesignMode == true) { return; }
        }

        /// <summary>
        /// Data server name passed to SetDataServer; an empty value makes the load return before
        /// any query.
        /// </summary>
        public string strMisyuSubDB = string.Empty;
        /// <summary>
        /// True lists the most used texts first, false the newest first; shared by the load, both
        /// menu clicks and the menu's check marks.
        /// </summary>
        bool bSortMenu;
        private void InputBox_Load(object sender, EventArgs e) {
            // Defaults to true when the key is absent, so a first run sorts by count.
            bSortMenu = iniFile.GetIniBool( Name , "SortMenu" , true);
            InputBox_Load(bSortMenu);
        }
        private void InputBox_Load( bool bSort = false) {
            if( string.IsNullOrEmpty(strMisyuSubDB)){  return;}

            string[] strSQL = new string[2];

            // Both queries take the rows of this host (TERM equals the host name with single
            // quotes doubled) with DELFLG '0' and group them by text; only ORDER BY differs. A
            // text entered 3 times last month ranks above one entered once today by count, and
            // below it by date.
            if ( bSort == true)
            {
                strSQL[0] = @" select TXT ,max(INPDATE) INPDATE ,count(*) ";
                strSQL[0] += @" from T_MISYU_COMMENT where DELFLG = '0' ";
                strSQL[0] += @" and TERM = '" + Dns.GetHostName().Replace("'", "''") + "'";
                strSQL[0] += @" group by txt ";
                strSQL[0] += @" order by count(*) desc, INPDATE  desc ";
            }
            else
            {
                strSQL[0] = @" select TXT ,max(INPDATE) INPDATE ,count(*) ";
                strSQL[0] += @" from T_MISYU_COMMENT where DELFLG = '0' ";
                strSQL[0] += @" and TERM = '" + Dns.GetHostName().Replace("'", "''") + "'";
                strSQL[0] += @" group by txt ";
                strSQL[0] += @" order by INPDATE  desc,  count(*) desc ";
            }

           SysKobo.DBService.websqlcmd ws = SysKobo.DBService.dbsvex.SetDataServer(this, strMisyuSubDB, string.Empty);
            try
            {
                // Checked once after connecting and again after the fill; on either error a
                // message is shown and the current list is left untouched.
                if (SysKobo.DBService.dbsvex.IsServiceError(ws) == true)
                {
                    SysKobo.Stdlib.errinfo.MsgShow(this, ws);
                    return;
                }
                System.Data.DataSet ds1 = ws.fill(strSQL);
                if (SysKobo.DBService.dbsvex.IsServiceError(ws) == true)
                {
                    SysKobo.Stdlib.errinfo.MsgShow(this, ws);
                    return;
                }
                comboBox1.Items.Clear();
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    // Only the first column, the text, goes into the list.
                    comboBox1.Items.Add(dr[0].ToString());
                }
            }
            finally
            {
                // Runs on the early error returns too, so the connection is released on every
                // path.
                if (ws != null)
                    ws.Dispose();
            }
        }

        private void コメントが多い順ToolStripMenuItem_Click(object sender, EventArgs e) {
            bSortMenu = true;
            InputBox_Load(bSortMenu);

            // Written after the reload, so the saved value matches the order on screen.
            iniFile.WriteIniString(Name, "SortMenu", bSortMenu.ToString());
        }

        private void コメントが新しい順ToolStripMenuItem_Click(object sender, EventArgs e) {
            bSortMenu = false;
            InputBox_Load(bSortMenu);

            iniFile.WriteIniString(Name, "SortMenu", bSortMenu.ToString());
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            if( bSortMenu == true) {
                コメントが多い順ToolStripMenuItem.Checked = true;
                コメントが新しい順ToolStripMenuItem.Checked = false;
            } else {
                コメントが多い順ToolStripMenuItem.Checked = false;
                コメントが新しい順ToolStripMenuItem.Checked = true;
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only text that Tool.IsNoEmpty accepts is copied; otherwise textBox1 keeps its
            // content.
            if (Tool.IsNoEmpty(comboBox1.Text))
            {
                this.textBox1.Text = this.comboBox1.Text;
            }
            
        }

    }
}

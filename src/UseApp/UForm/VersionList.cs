/*
 * A form that lists version information for the files in a folder the user picks. The constructor
 * adds a separator and a folder-select button to toolStrip1, except in design mode. A click on the
 * button shows a wait form and opens a folder dialog that starts at the last chosen folder. It
 * then fills DTable from FileVersionInfo, taking every file when bAll is true and only .exe and
 * .dll files otherwise, and calls SetDataGridView.
 */
using SysKobo.DBService;
using SysKobo.Resources;
using SysKobo.Stdlib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
#region " Imports Zip"
using System.IO.Compression;
#endregion
using UseDBAccess;
using System.Windows.Forms;
using System.Drawing;
using UseApp;

namespace UseApp.UForm {
    /// <summary>
    /// ファイルバージョン一覧
    /// </summary>
    public class VersionList : UseDBAccess.USuccession.Succession03 {

        private  ToolStripButton toolStripButton01;
        private ToolStripSeparator toolStripSeparator01;

        /// <summary>
        /// Has to be set before the button is clicked; it is read on each click.
        /// </summary>
        public bool bAll = false;

        private System.ComponentModel.IContainer components = null;

        public VersionList()
        {
            this.InitializeComponent();
            // Returns before the toolbar items are built, so the designer never shows them.
            if (this.DesignMode == true) { return; }

            toolStripButton01 = new ToolStripButton();
            this.toolStripSeparator01 = new System.Windows.Forms.ToolStripSeparator();

            // toolStripButton01
            this.toolStripButton01.Alignment = ToolStripItemAlignment.Left;
            this.toolStripButton01.Image = SysKobo.Properties.Resources.Search;
            this.toolStripButton01.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton01.ImageTransparentColor = Color.Magenta;
            this.toolStripButton01.Name = "toolStripButton01";
            this.toolStripButton01.Size = new System.Drawing.Size(72, 36);
            this.toolStripButton01.Text = "フォルダ選択";
            this.toolStripButton01.Click += new System.EventHandler(this.toolStripButton01_Click);
            // 
            // toolStripSeparator01
            // 
            this.toolStripSeparator01.Alignment = System.Windows.Forms.ToolStripItemAlignment.Left;
            this.toolStripSeparator01.Name = "toolStripSeparator01";

            // The separator comes before the button, and both are aligned left after the items
            // toolStrip1 already has.
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator01,
            this.toolStripButton01
        });
        }


        /// <summary>
        /// Empty until a folder is chosen, so the first dialog opens at its own default folder.
        /// </summary>
        string SelectedPath = string.Empty;
        public void toolStripButton01_Click(object sender, EventArgs e) {
            try
            {
                // Shown before the dialog; the finally block hides it even when the dialog is
                // cancelled.
                DllMethod.WaitFormShow(true, this, string.Empty);

                using (var dialog = new FolderBrowserDialog()) {
                    // ダイアログの説明文を指定
                    dialog.Description = "フォルダを指定してください。";
                    // 初期選択するフォルダを指定
                    dialog.SelectedPath = SelectedPath;
                    // 新規フォルダボタンを表示しない
                    dialog.ShowNewFolderButton = false;

                    // ユーザーの選択をチェック
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    // Saved before the scan, so the next dialog starts here even when the scan
                    // fails.
                    SelectedPath = dialog.SelectedPath;

                    if (bAll) {
                        DTable = FileVersionInfo.GetViewVersionAll(this , dialog.SelectedPath);
                    }
                    else {
                        DTable = FileVersionInfo.GetViewVersion(this, dialog.SelectedPath);
                    }

                    SetDataGridView(string.Empty);
                }
            }
            finally { DllMethod.WaitFormShow(false, null, string.Empty); }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "VersionList";
        }
    }
}

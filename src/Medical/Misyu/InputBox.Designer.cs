namespace Medical.Misyu {
    partial class InputBox {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem コメントが多い順ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コメントが新しい順ToolStripMenuItem;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.コメントが多い順ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コメントが新しい順ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button41
            // 
            this.button41.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255);
            // 
            // button40
            // 
            this.button40.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(6, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(413, 20);
            this.comboBox1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(527, 53);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "以前のコメント";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(425, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "↑";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コメントが多い順ToolStripMenuItem,
            this.コメントが新しい順ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // コメントが多い順ToolStripMenuItem
            // 
            this.コメントが多い順ToolStripMenuItem.Name = "コメントが多い順ToolStripMenuItem";
            this.コメントが多い順ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.コメントが多い順ToolStripMenuItem.Text = "コメントが多い順";
            this.コメントが多い順ToolStripMenuItem.Click += new System.EventHandler(this.コメントが多い順ToolStripMenuItem_Click);
            // 
            // コメントが新しい順ToolStripMenuItem
            // 
            this.コメントが新しい順ToolStripMenuItem.Name = "コメントが新しい順ToolStripMenuItem";
            this.コメントが新しい順ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.コメントが新しい順ToolStripMenuItem.Text = "コメントが新しい順";
            this.コメントが新しい順ToolStripMenuItem.Click += new System.EventHandler(this.コメントが新しい順ToolStripMenuItem_Click);
            // 
            // InputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 301);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputBox";
            this.Load += new System.EventHandler(this.InputBox_Load);
            this.Controls.SetChildIndex(this.button40, 0);
            this.Controls.SetChildIndex(this.button41, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

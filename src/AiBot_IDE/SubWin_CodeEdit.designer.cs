namespace AiBot_IDE
{
    partial class SubWin_CodeEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ScintillaNET.Scintilla Edit;
        private System.Windows.Forms.ContextMenuStrip EditPopupMenu;
        private System.Windows.Forms.ToolStripMenuItem Menu_Cut;
        private System.Windows.Forms.ToolStripMenuItem Menu_Copy;
        private System.Windows.Forms.ToolStripMenuItem Menu_Paste;
        private System.Windows.Forms.ToolStripMenuItem Menu_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Menu_SelectAll;
        private System.Windows.Forms.ToolStripMenuItem Menu_Undo;
        private System.Windows.Forms.ToolStripMenuItem Menu_Redo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        public ScintillaNET_FindReplaceDialog.IncrementalSearcher QuickFind;
        public ScintillaNET_FindReplaceDialog.FindReplace FindReplace;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Edit = new ScintillaNET.Scintilla();
            this.EditPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.QuickFind = new ScintillaNET_FindReplaceDialog.IncrementalSearcher();
            this.FindReplace = new ScintillaNET_FindReplaceDialog.FindReplace();
            this.EditPopupMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Edit
            // 
            this.Edit.AdditionalCaretForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.Edit.AllowDrop = true;
            this.Edit.AutoCIgnoreCase = true;
            this.Edit.AutoCMaxHeight = 10;
            this.Edit.AutoCOrder = ScintillaNET.Order.PerformSort;
            this.Edit.AutomaticFold = ((ScintillaNET.AutomaticFold)(((ScintillaNET.AutomaticFold.Show | ScintillaNET.AutomaticFold.Click) 
            | ScintillaNET.AutomaticFold.Change)));
            this.Edit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Edit.CaretForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Edit.CaretLineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Edit.CaretLineBackColorAlpha = 64;
            this.Edit.CaretLineVisible = true;
            this.Edit.CaretPeriod = 600;
            this.Edit.CaretWidth = 2;
            this.Edit.ContextMenuStrip = this.EditPopupMenu;
            this.Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Edit.EndAtLastLine = false;
            this.Edit.IndentationGuides = ScintillaNET.IndentView.LookBoth;
            this.Edit.Lexer = ScintillaNET.Lexer.FreeBasic;
            this.Edit.Location = new System.Drawing.Point(0, 0);
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(534, 363);
            this.Edit.TabIndex = 1;
            this.Edit.UseTabs = true;
            this.Edit.AutoCSelection += new System.EventHandler<ScintillaNET.AutoCSelectionEventArgs>(this.Edit_AutoCSelection);
            this.Edit.CharAdded += new System.EventHandler<ScintillaNET.CharAddedEventArgs>(this.Edit_CharAdded);
            this.Edit.DwellEnd += new System.EventHandler<ScintillaNET.DwellEventArgs>(this.Edit_DwellEnd);
            this.Edit.DwellStart += new System.EventHandler<ScintillaNET.DwellEventArgs>(this.Edit_DwellStart);
            this.Edit.MarginClick += new System.EventHandler<ScintillaNET.MarginClickEventArgs>(this.Edit_MarginClick);
            this.Edit.UpdateUI += new System.EventHandler<ScintillaNET.UpdateUIEventArgs>(this.Edit_UpdateUI);
            this.Edit.DragDrop += new System.Windows.Forms.DragEventHandler(this.Edit_DragDrop);
            this.Edit.DragEnter += new System.Windows.Forms.DragEventHandler(this.Edit_DragEnter);
            // 
            // EditPopupMenu
            // 
            this.EditPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Undo,
            this.Menu_Redo,
            this.toolStripMenuItem2,
            this.Menu_Cut,
            this.Menu_Copy,
            this.Menu_Paste,
            this.Menu_Delete,
            this.toolStripMenuItem1,
            this.Menu_SelectAll});
            this.EditPopupMenu.Name = "EditPopupMenu";
            this.EditPopupMenu.Size = new System.Drawing.Size(122, 170);
            // 
            // Menu_Undo
            // 
            this.Menu_Undo.Name = "Menu_Undo";
            this.Menu_Undo.Size = new System.Drawing.Size(121, 22);
            this.Menu_Undo.Text = "撤销 (&U)";
            this.Menu_Undo.Click += new System.EventHandler(this.Menu_Undo_Click);
            // 
            // Menu_Redo
            // 
            this.Menu_Redo.Name = "Menu_Redo";
            this.Menu_Redo.Size = new System.Drawing.Size(121, 22);
            this.Menu_Redo.Text = "重做 (&R)";
            this.Menu_Redo.Click += new System.EventHandler(this.Menu_Redo_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 6);
            // 
            // Menu_Cut
            // 
            this.Menu_Cut.Name = "Menu_Cut";
            this.Menu_Cut.Size = new System.Drawing.Size(121, 22);
            this.Menu_Cut.Text = "剪切 (&T)";
            this.Menu_Cut.Click += new System.EventHandler(this.Menu_Cut_Click);
            // 
            // Menu_Copy
            // 
            this.Menu_Copy.Name = "Menu_Copy";
            this.Menu_Copy.Size = new System.Drawing.Size(121, 22);
            this.Menu_Copy.Text = "复制 (&C)";
            this.Menu_Copy.Click += new System.EventHandler(this.Menu_Copy_Click);
            // 
            // Menu_Paste
            // 
            this.Menu_Paste.Name = "Menu_Paste";
            this.Menu_Paste.Size = new System.Drawing.Size(121, 22);
            this.Menu_Paste.Text = "粘贴 (&P)";
            this.Menu_Paste.Click += new System.EventHandler(this.Menu_Paste_Click);
            // 
            // Menu_Delete
            // 
            this.Menu_Delete.Name = "Menu_Delete";
            this.Menu_Delete.Size = new System.Drawing.Size(121, 22);
            this.Menu_Delete.Text = "删除 (&D)";
            this.Menu_Delete.Click += new System.EventHandler(this.Menu_Delete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 6);
            // 
            // Menu_SelectAll
            // 
            this.Menu_SelectAll.Name = "Menu_SelectAll";
            this.Menu_SelectAll.Size = new System.Drawing.Size(121, 22);
            this.Menu_SelectAll.Text = "全选 (&A)";
            this.Menu_SelectAll.Click += new System.EventHandler(this.Menu_SelectAll_Click);
            // 
            // QuickFind
            // 
            this.QuickFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QuickFind.AutoPosition = false;
            this.QuickFind.AutoSize = true;
            this.QuickFind.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.QuickFind.BackColor = System.Drawing.Color.Transparent;
            this.QuickFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QuickFind.FindReplace = null;
            this.QuickFind.Location = new System.Drawing.Point(228, 9);
            this.QuickFind.Margin = new System.Windows.Forms.Padding(0);
            this.QuickFind.Name = "QuickFind";
            this.QuickFind.Scintilla = null;
            this.QuickFind.Size = new System.Drawing.Size(279, 25);
            this.QuickFind.TabIndex = 2;
            this.QuickFind.ToolItem = true;
            this.QuickFind.Visible = false;
            // 
            // FindReplace
            // 
            this.FindReplace._lastReplaceHighlight = false;
            this.FindReplace._lastReplaceLastLine = 0;
            this.FindReplace._lastReplaceMark = false;
            this.FindReplace.Scintilla = this.Edit;
            // 
            // SubWin_CodeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 363);
            this.Controls.Add(this.QuickFind);
            this.Controls.Add(this.Edit);
            this.Name = "SubWin_CodeEdit";
            this.Text = "代码编辑器";
            this.Activated += new System.EventHandler(this.SubWin_CodeEdit_Activated);
            this.Deactivate += new System.EventHandler(this.SubWin_CodeEdit_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubWin_CodeEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SubWin_CodeEdit_FormClosed);
            this.Load += new System.EventHandler(this.SubWin_CodeEdit_Load);
            this.EditPopupMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

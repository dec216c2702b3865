namespace AiBot_IDE
{
    partial class Panel_Home
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_Home));
            this.HistoryLabel = new System.Windows.Forms.Label();
            this.HistoryList = new System.Windows.Forms.ListView();
            this.sName = new System.Windows.Forms.ColumnHeader();
            this.sDate = new System.Windows.Forms.ColumnHeader();
            this.sPath = new System.Windows.Forms.ColumnHeader();
            this.HistoryImageList = new System.Windows.Forms.ImageList(this.components);
            this.NewProjectButton = new System.Windows.Forms.Button();
            this.NewFileButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.ClearHistory = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // HistoryLabel
            // 
            this.HistoryLabel.AutoSize = true;
            this.HistoryLabel.Location = new System.Drawing.Point(12, 59);
            this.HistoryLabel.Name = "HistoryLabel";
            this.HistoryLabel.Size = new System.Drawing.Size(137, 12);
            this.HistoryLabel.TabIndex = 2;
            this.HistoryLabel.Text = "历史记录（双击打开）：";
            // 
            // HistoryList
            // 
            this.HistoryList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HistoryList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HistoryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sName,
            this.sDate,
            this.sPath});
            this.HistoryList.FullRowSelect = true;
            this.HistoryList.Location = new System.Drawing.Point(12, 83);
            this.HistoryList.Name = "HistoryList";
            this.HistoryList.Size = new System.Drawing.Size(640, 400);
            this.HistoryList.SmallImageList = this.HistoryImageList;
            this.HistoryList.TabIndex = 4;
            this.HistoryList.UseCompatibleStateImageBehavior = false;
            this.HistoryList.View = System.Windows.Forms.View.Details;
            this.HistoryList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.HistoryList_MouseDoubleClick);
            // 
            // sName
            // 
            this.sName.Text = "名称";
            this.sName.Width = 120;
            // 
            // sDate
            // 
            this.sDate.Text = "访问时间";
            this.sDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sDate.Width = 140;
            // 
            // sPath
            // 
            this.sPath.Text = "文件路径";
            this.sPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sPath.Width = 360;
            // 
            // HistoryImageList
            // 
            this.HistoryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HistoryImageList.ImageStream")));
            this.HistoryImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.HistoryImageList.Images.SetKeyName(0, "标准应用");
            this.HistoryImageList.Images.SetKeyName(1, "控制台应用");
            this.HistoryImageList.Images.SetKeyName(2, "代码");
            this.HistoryImageList.Images.SetKeyName(3, "工作空间");
            // 
            // NewProjectButton
            // 
            this.NewProjectButton.Location = new System.Drawing.Point(12, 12);
            this.NewProjectButton.Name = "NewProjectButton";
            this.NewProjectButton.Size = new System.Drawing.Size(116, 32);
            this.NewProjectButton.TabIndex = 1;
            this.NewProjectButton.Text = "新建工程 (&P)";
            this.NewProjectButton.UseVisualStyleBackColor = true;
            this.NewProjectButton.Click += new System.EventHandler(this.NewProjectButton_Click);
            // 
            // NewFileButton
            // 
            this.NewFileButton.Location = new System.Drawing.Point(134, 12);
            this.NewFileButton.Name = "NewFileButton";
            this.NewFileButton.Size = new System.Drawing.Size(116, 32);
            this.NewFileButton.TabIndex = 2;
            this.NewFileButton.Text = "新建文件 (&F)";
            this.NewFileButton.UseVisualStyleBackColor = true;
            this.NewFileButton.Click += new System.EventHandler(this.NewFileButton_Click);
            // 
            // OpenButton
            // 
            this.OpenButton.Location = new System.Drawing.Point(256, 12);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(116, 32);
            this.OpenButton.TabIndex = 3;
            this.OpenButton.Text = "打开 (&O)";
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // ClearHistory
            // 
            this.ClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearHistory.Location = new System.Drawing.Point(472, 59);
            this.ClearHistory.Name = "ClearHistory";
            this.ClearHistory.Size = new System.Drawing.Size(180, 12);
            this.ClearHistory.TabIndex = 5;
            this.ClearHistory.TabStop = true;
            this.ClearHistory.Text = "清空历史记录";
            this.ClearHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ClearHistory.Click += new System.EventHandler(this.ClearHistory_Click);
            // 
            // Panel_Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 495);
            this.Controls.Add(this.ClearHistory);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.NewFileButton);
            this.Controls.Add(this.NewProjectButton);
            this.Controls.Add(this.HistoryList);
            this.Controls.Add(this.HistoryLabel);
            this.HideOnClose = true;
            this.Name = "Panel_Home";
            this.Text = "主页";
            this.Load += new System.EventHandler(this.Panel_Home_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HistoryLabel;
        private System.Windows.Forms.ListView HistoryList;
        private System.Windows.Forms.Button NewProjectButton;
        private System.Windows.Forms.Button NewFileButton;
        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.ColumnHeader sName;
        private System.Windows.Forms.ColumnHeader sDate;
        private System.Windows.Forms.ColumnHeader sPath;
        private System.Windows.Forms.ImageList HistoryImageList;
        private System.Windows.Forms.LinkLabel ClearHistory;
    }
}

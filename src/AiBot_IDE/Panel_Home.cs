/*
 * Hosts the docked home page. On load it swaps in localized captions, then fills the history list
 * from History.json under G.OptPath. The buttons hand off to the NewProject dialog or to
 * EditManage. Each list row keeps its file path in Tag, which the double-click handler passes to
 * EditManage.Open. Clearing writes an empty JSON array to the same file and empties the list, so
 * UpdateHistoryList can reload it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    public partial class Panel_Home : DockContent
    {
        public Panel_Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each caption is replaced only when its key exists, so a missing key leaves the designer
        /// text in place. Columns 0 to 2 are name, date and path, in the designer's order.
        /// </summary>
        private void Panel_Home_Load(object sender, EventArgs e)
        {
            //更改语言
            if (G.Language != null && G.Language["Panel_Home"] != null)
            {
                if (G.Language["Panel_Home"]["Title"] != null) this.Text = G.Language["Panel_Home"]["Title"].ToString();
                if (G.Language["Panel_Home"]["NewProj"] != null) NewProjectButton.Text = G.Language["Panel_Home"]["NewProj"].ToString();
                if (G.Language["Panel_Home"]["NewFile"] != null) NewFileButton.Text = G.Language["Panel_Home"]["NewFile"].ToString();
                if (G.Language["Panel_Home"]["Open"] != null) OpenButton.Text = G.Language["Panel_Home"]["Open"].ToString();
                if (G.Language["Panel_Home"]["History_List"] != null) HistoryLabel.Text = G.Language["Panel_Home"]["History_List"].ToString();
                if (G.Language["Panel_Home"]["History_Clear"] != null) ClearHistory.Text = G.Language["Panel_Home"]["History_Clear"].ToString();
                if (G.Language["Panel_Home"]["List_Name"] != null) HistoryList.Columns[0].Text = G.Language["Panel_Home"]["List_Name"].ToString();
                if (G.Language["Panel_Home"]["List_Time"] != null) HistoryList.Columns[1].Text = G.Language["Panel_Home"]["List_Time"].ToString();
                if (G.Language["Panel_Home"]["List_Path"] != null) HistoryList.Columns[2].Text = G.Language["Panel_Home"]["List_Path"].ToString();
            }
            UpdateHistoryList();
        }

        private void NewProjectButton_Click(object sender, EventArgs e)
        {
            G.Win_NewProj = new NewProject();
            G.Win_NewProj.ShowDialog();
        }

        private void NewFileButton_Click(object sender, EventArgs e)
        {
            EditManage.NewFile_ThinBasic();
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            EditManage.Open();
        }

        /// <summary>
        /// 更新历史记录
        /// </summary>
        public void UpdateHistoryList()
        {
            // The cast requires the file's top-level JSON to be an array. Each element must be an
            // object with Path, Icon, Title and Date keys, or ToString fails on the missing value.
            Newtonsoft.Json.Linq.JArray jArray = (Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(System.IO.File.ReadAllText(G.OptPath + "History.json"));
            HistoryList.Items.Clear();
            foreach (Newtonsoft.Json.Linq.JObject v in jArray)
            {
                // Entries whose file no longer exists are hidden from the list but stay in
                // History.json.
                if (System.IO.File.Exists(v["Path"].ToString()))
                {
                    ListViewItem lv=new ListViewItem();
                    // This only shows an image when the value matches one of the key names set on
                    // HistoryImageList.
                    lv.ImageKey = v["Icon"].ToString();
                    lv.Text = v["Title"].ToString();
                    lv.SubItems.Add(v["Date"].ToString());
                    lv.SubItems.Add(v["Path"].ToString());
                    lv.Tag = v["Path"].ToString();
                    HistoryList.Items.Add(lv);
                }
            }
        }

        private void HistoryList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //获得被点击的行的信息
            ListViewHitTestInfo info = HistoryList.HitTest(e.X, e.Y);
            // HitTest returns no item when the double-click lands on empty space below the rows.
            if (info.Item != null)
            {
                EditManage.Open((string)info.Item.Tag);
            }
        }

        private void ClearHistory_Click(object sender, EventArgs e)
        {
            G.WriteFile_Utf8(G.OptPath+"History.json", "[]");
            HistoryList.Items.Clear();
        }
    }
}

/*
 * Dockable panel that shows an HTML help page in an embedded browser. On load it takes its title
 * from the language table when one is present, then opens the language-specific index page under
 * the help folder if that file exists, or the generic index page if not. Closing the panel hides
 * it rather than disposing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// 帮助Web界面条
    /// </summary>
    public class Panel_Help : DockContent
    {
        private IContainer components;

        public WebBrowser HelpWeb;

        public Panel_Help()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口首次加载时
        /// </summary>
        private void Panel_Help_Load(object sender, EventArgs e)
        {
            //多国语言
            if (G.Language != null && G.Language["Panel_Help"] != null && G.Language["Panel_Help"]["Title"] != null) this.Text = G.Language["Panel_Help"]["Title"].ToString();

            //加载内容
            if (File.Exists(G.OptPath + "Help\\index_" + G.Option_Language + ".html"))
            {
                // For example, with G.Option_Language "en" this opens Help\index_en.html. The path
                // is built by plain concatenation, so G.OptPath must already end with a separator.
                HelpWeb.Navigate(G.OptPath + "Help\\index_" + G.Option_Language + ".html");
            }
            else
            {
                // Fallback for any language that has no page of its own.
                HelpWeb.Navigate(G.OptPath + "Help\\index.html");
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Panel_Help));
            this.HelpWeb = new WebBrowser();
            this.SuspendLayout();
            // 
            // HelpWeb
            // 
            this.HelpWeb.Dock = DockStyle.Fill;
            this.HelpWeb.Location = new Point(0, 0);
            this.HelpWeb.MinimumSize = new Size(20, 20);
            this.HelpWeb.Name = "HelpWeb";
            this.HelpWeb.ScriptErrorsSuppressed = true;
            this.HelpWeb.Size = new Size(638, 161);
            this.HelpWeb.TabIndex = 0;
            this.HelpWeb.Url = new Uri("", UriKind.Relative);
            // 
            // Panel_Help
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(638, 161);
            this.Controls.Add(this.HelpWeb);
            this.HideOnClose = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Panel_Help";
            this.Text = "集成帮助";
            this.Load += new EventHandler(this.Panel_Help_Load);
            this.ResumeLayout(false);
        }
    }
}

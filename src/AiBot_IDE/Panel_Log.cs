/*
 * Dockable log panel that exchanges text with a separate log process over UDP on the loopback
 * address. On load it binds a socket to an OS-chosen port and starts a background thread that
 * blocks on receive, stamps each datagram with the local time and appends it to the text box.
 * Every 6 seconds a timer sends this process id from that same socket. If a receive throws, the
 * thread starts LogServer.exe and keeps looping; if that file is missing, it shows an error and
 * stops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// 消息输出条
    /// </summary>
    public class Panel_Log : DockContent
    {
        //消息UDP服务
        public UdpClient Server;

        //UDP服务线程
        public Thread ReceiveThread;

        private IContainer components;

        public TextBox TextLog;

        private System.Windows.Forms.Timer Heartbeat;

        private ToolStrip Tool;

        private ToolStripButton Tool_Cls;

        public Panel_Log()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口载入
        /// </summary>
        private void Panel_Log_Load(object sender, EventArgs e)
        {
            //多国语言
            if (G.Language != null && G.Language["Panel_Log"] != null && G.Language["Panel_Log"]["Title"] != null) this.Text = G.Language["Panel_Log"]["Title"].ToString();

            //跨线程
            Control.CheckForIllegalCrossThreadCalls = false;

            //工具栏样式
            G.Win_Main.ThemeTools.SetStyle(this.Tool, VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);

            //初始化端口
            Server = new UdpClient(0);

            //创建线程
            ReceiveThread = new System.Threading.Thread(this.Recv);
            // A background thread lets the endless receive loop end with the application instead
            // of keeping the process alive.
            ReceiveThread.IsBackground = true;
            ReceiveThread.Start();
        }

        /// <summary>
        /// 发送CS命令
        /// </summary>
        public void Send(string sMessage)
        {
            // Until Load has created the socket, sends do nothing, so an early heartbeat tick is
            // ignored.
            if (Server != null)
            {
                // The byte count uses the same Encoding.Default as GetBytes, so the length matches
                // the buffer.
                int iBufferLen = System.Text.Encoding.Default.GetByteCount(sMessage);
                Server.Send(Encoding.Default.GetBytes(sMessage), iBufferLen, "127.0.0.1", 21976);
            }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        private void Recv()
        {
            // Receive overwrites this endpoint with the real sender of each datagram.
            IPEndPoint point = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    // 读
                    byte[] data = Server.Receive(ref point);
                    string strText = Encoding.Default.GetString(data, 0, data.Length);
                    // Only the text before the first NUL is kept, so a datagram of "ok\0junk" logs
                    // "ok".
                    strText = DateTime.Now.ToString("[yyyy.MM.dd HH:mm:ss] > ") + strText.Split('\0')[0] + System.Environment.NewLine;
                    System.Threading.Monitor.Enter(TextLog);
                    // Invoke runs the append on the UI thread and blocks until it finishes.
                    TextLog.Invoke(new SetTextCallback(TextLog.AppendText), strText);
                    System.Threading.Monitor.Exit(TextLog);
                }
                catch
                {
                    // Any receive failure lands here. If the server file exists, it is started and
                    // the loop retries on the same socket.
                    if (File.Exists(G.BinPath + "LogServer.exe"))
                    {
                        Process.Start(G.BinPath + "LogServer.exe", "");
                    }
                    else
                    {
                        MessageBox.Show("日志服务文件不存在(" + G.BinPath + "LogServer.exe)，请检查是否被杀毒软件误杀 !", "ObsaVo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Leaving the loop ends the thread, so no further messages are shown.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 心跳包，定时告知LogServer服务器自己还在线
        /// </summary>
        private void Heartbeat_Tick(object sender, EventArgs e)
        {
            // The message is "set#" followed by the process id, for example "set#1234".
            Send("set#" + Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        private void Tool_Cls_Click(object sender, EventArgs e)
        {
            TextLog.Text = "";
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Panel_Log));
            this.TextLog = new TextBox();
            this.Heartbeat = new System.Windows.Forms.Timer(this.components);
            this.Tool = new ToolStrip();
            this.Tool_Cls = new ToolStripButton();
            this.Tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextLog
            // 
            this.TextLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TextLog.BorderStyle = BorderStyle.None;
            this.TextLog.Font = new Font("宋体", 10F);
            this.TextLog.Location = new Point(33, 3);
            this.TextLog.Multiline = true;
            this.TextLog.Name = "TextLog";
            this.TextLog.ReadOnly = true;
            this.TextLog.ScrollBars = ScrollBars.Vertical;
            this.TextLog.Size = new Size(613, 140);
            this.TextLog.TabIndex = 0;
            // 
            // Heartbeat
            // 
            this.Heartbeat.Enabled = true;
            this.Heartbeat.Interval = 6000;
            this.Heartbeat.Tick += new EventHandler(this.Heartbeat_Tick);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.Dock = DockStyle.Left;
            this.Tool.GripStyle = ToolStripGripStyle.Hidden;
            this.Tool.Items.AddRange(new ToolStripItem[] { this.Tool_Cls });
            this.Tool.Location = new Point(3, 3);
            this.Tool.Name = "Tool";
            this.Tool.Size = new Size(30, 140);
            this.Tool.TabIndex = 1;
            // 
            // Tool_Cls
            // 
            this.Tool_Cls.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Tool_Cls.Image = (Image)resources.GetObject("Tool_Cls.Image");
            this.Tool_Cls.ImageTransparentColor = Color.Magenta;
            this.Tool_Cls.Margin = new Padding(1, 1, 0, 2);
            this.Tool_Cls.Name = "Tool_Cls";
            this.Tool_Cls.Size = new Size(27, 20);
            this.Tool_Cls.ToolTipText = "清空调试输出内容";
            this.Tool_Cls.Click += new EventHandler(this.Tool_Cls_Click);
            // 
            // Panel_Log
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(646, 146);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.TextLog);
            this.HideOnClose = true;
            this.Name = "Panel_Log";
            this.Padding = new Padding(3);
            this.Text = "调试输出";
            this.Load += new EventHandler(this.Panel_Log_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

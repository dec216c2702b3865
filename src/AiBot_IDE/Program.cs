/*
 * Starts the IDE: parses the arguments before MainWindow exists, then runs the message loop on
 * that window.
 */
using System;
using System.Windows.Forms;

namespace AiBot_IDE
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数交给 CommandLine，MainWindow_Load 从中读取 -open。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CommandLine.Parse(args);
            Application.Run(new MainWindow());
        }
    }
}

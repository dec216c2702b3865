/*
 * Checks how the IDE starts: where its panels dock at launch, how a -open argument is handled, and
 * whether the layout saved on closing comes back when a separate copy of the program starts. All
 * tests share one Ide fixture and touch the forms inside ide.Ui. Static state that a test changes,
 * the parsed command line and the layout file, is put back in finally blocks so the other tests
 * see the defaults.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so they never change the shared windows
    /// at the same time.
    /// </summary>
    [Collection("IDE")]
    public class StartTests
    {
        private readonly Ide ide;

        public StartTests(Ide ide)
        {
            this.ide = ide;
        }

        [Fact]
        public void MainWindowComesUpWithHomePageAndDockedPanels()
        {
            ide.Ui(() =>
            {
                // Default layout: Home is a document, the command list docks left, the project
                // panel right, and the log and help panels share the bottom.
                Assert.Equal(DockState.Document, G.Win_Home.DockState);
                Assert.Equal(DockState.DockLeft, G.Win_CommandList.DockState);
                Assert.Equal(DockState.DockRight, G.Win_Project.DockState);
                Assert.Equal(DockState.DockBottom, G.Win_Log.DockState);
                Assert.Equal(DockState.DockBottom, G.Win_Help.DockState);
                Assert.True(G.Win_CommandList.Visible && G.Win_Project.Visible && G.Win_Log.Visible && G.Win_Help.Visible);
                Assert.Equal("工作空间", G.Win_Project.WorkTree.Nodes[0].Text);
            });
        }
    

        [Fact]
        public void OpenArgumentOpensTheFileOrSaysItIsMissing()
        {
            string file = ide.TempFile("start/opened.tbs", "' opened");
            try
            {
                // The path is wrapped in quotes as a shell would pass it, so the next assertion
                // holds only if parsing strips the quotes.
                CommandLine.Parse(new[] { "-open", "\"" + file + "\"" });
                // The load handler acts on the arguments parsed just before it runs.
                ide.Ui(() => Ide.Call(ide.Main, "MainWindow_Load", ide.Main, EventArgs.Empty));
                Assert.Equal(file, ide.Ui(() => G.ActiveEdit.FilePath));

                string missing = Path.Combine(ide.Temp, "start/missing.tbs");
                CommandLine.Parse(new[] { "-open", missing });
                // Home is hidden first, so the final assertion shows that the missing-file path
                // makes the load show it again.
                ide.Ui(() => G.Win_Home.Hide());
                // The dialog raised by the load is answered with OK, and its text must be the
                // message followed by the missing path.
                Assert.Equal("文件不存在 : " + missing, ide.Answer(() => Ide.Call(ide.Main, "MainWindow_Load", ide.Main, EventArgs.Empty), DialogResult.OK));
                Assert.False(ide.Ui(() => G.Win_Home.IsHidden));
            }
            finally
            {
                // Clears the parsed arguments so later loads in other tests open nothing.
                CommandLine.Parse(new string[0]);
            }
        }

        /// <summary>
        /// Hides the log panel, saves the layout as closing does, then runs the program from a copy
        /// of its folder (with a language file that names its window), quits it with Alt+F4 and
        /// reads the layout it saved in turn.
        /// </summary>
        [Fact]
        public void LayoutSavedOnClosingComesBackAtTheNextStart()
        {
            string layout = AppDomain.CurrentDomain.BaseDirectory + "setup/layout.xml";
            string log = "PersistString=\"AiBot_IDE.Panel_Log\" AutoHidePortion=\"260\" IsHidden=\"True\"";
            string copy = Path.Combine(ide.Temp, "program");
            // Backup of the layout file, restored in finally even when an assertion fails.
            File.Copy(layout, layout + ".shipped", true);
            try
            {
                ide.Ui(() =>
                {
                    ide.Item("Menu_Win_View").PerformClick();
                    ide.Item("Menu_Win_Log").PerformClick();
                    // The closing handler writes the layout with the log still hidden.
                    Ide.Call(ide.Main, "MainWindow_FormClosed", ide.Main, null);
                    // Shows the log again so the shared IDE is left as the other tests expect it.
                    G.Win_Log.Show(ide.Main.MainDock);
                    // Closing said "del#" to the log server; the next heartbeat says "set#" again.
                    Ide.Call(G.Win_Log, "Heartbeat_Tick", null, null);
                });
                Assert.Contains(log, File.ReadAllText(layout));
                // The copy is taken before the layout is restored, so the copied program starts
                // with the log hidden.
                CopyFolder(AppDomain.CurrentDomain.BaseDirectory, copy);
            }
            finally
            {
                File.Copy(layout + ".shipped", layout, true);
            }
            Directory.CreateDirectory(Path.Combine(copy, "setup/Language"));
            // The title "LayoutCheck" lets xdotool find the copied program's window by name.
            File.WriteAllText(Path.Combine(copy, "setup/Language/check.json"), "{ \"MainWindow\": { \"Title\": \"LayoutCheck\" } }");
            string option = Path.Combine(copy, "setup/option.json");
            // The language setting is added only where the exact text "InsertSpace": false
            // appears; without that text the title never matches and the wait runs out.
            File.WriteAllText(option, File.ReadAllText(option).Replace("\"InsertSpace\": false", "\"InsertSpace\": false, \"Language\": \"check\""));
            layout = Path.Combine(copy, "setup/layout.xml");
            // Taken before the start, so a later write time shows the copy saved its layout when
            // it quit.
            DateTime written = File.GetLastWriteTimeUtc(layout);

            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + copy + "/AiBot_IDE.exe\"") { UseShellExecute = false });
            try
            {
                // Asked again until the program ends: the window may not be there yet, and xdotool
                // gives up on a window that goes away while it looks.
                Ide.Until(() =>
                {
                    Xdotool("search --name LayoutCheck windowactivate --sync key alt+F4");
                    return program.WaitForExit(3000);
                }, 90000);
            }
            finally
            {
                if (!program.HasExited) program.Kill();
                // pkill -f matches every process whose command line holds the copy's path, which
                // also catches leftovers.
                Process.Start("pkill", "-f " + copy).WaitForExit();
            }
            string saved = File.ReadAllText(layout);
            Assert.True(File.GetLastWriteTimeUtc(layout) > written);
            Assert.Contains(log, saved);
            Assert.Contains("<Pane ID=\"0\" DockState=\"DockLeft\" ActiveContent=\"0\">", saved);
        }

        private static void Xdotool(string arguments)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardError = true });
            // Reading stderr to the end keeps xdotool from blocking on a full pipe when it reports
            // that no window was found.
            xdotool.StandardError.ReadToEnd();
            xdotool.WaitForExit();
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            // File.Copy throws if a target file already exists, so the destination folder must
            // start empty.
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}

/*
 * Runs, debug-runs and builds single files and a project through the IDE's tool buttons, then
 * reads the generated boot and main files, the written exe and the lines that reach the log panel.
 * Log lines come through UDP and the log server, so each check on them waits with WaitForLog
 * instead of reading once. The IDE gives paths with backslashes; Read turns them into slashes
 * before it reads. Toolchain and tool files are moved aside and back in finally blocks to check
 * the missing-file messages.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// Run, Debug run and Build EXE with the toolchain stand-in, the log panel, the Tools and Help
    /// menus.
    /// </summary>
    [Collection("IDE")]
    public class RunTests
    {
        private readonly Ide ide;

        public RunTests(Ide ide)
        {
            this.ide = ide;
        }

        private string Log()
        {
            // Read on the UI thread, which owns the log panel.
            return ide.Ui(() => G.Win_Log.TextLog.Text);
        }

        /// <summary>
        /// Waits for a line in the log panel; lines come through bin/LogServer.exe once the
        /// panel's heartbeat has made it known there.
        /// </summary>
        private void WaitForLog(string part)
        {
            // Polls the panel text every 50 ms through Ide.Until, for up to 20 s.
            Ide.Until(() => Log().Contains(part), 20000);
        }

        private static string Read(string windowsPath)
        {
            // Backslashes become slashes so the path can be read here, in the system default
            // encoding.
            return File.ReadAllText(windowsPath.Replace('\\', '/'), Encoding.Default);
        }

        private void OpenLoose(string file)
        {
            ide.Ui(() =>
            {
                // No active project, so the run or build takes the opened file on its own.
                G.ActiveProject = null;
                EditManage.Open(file);
            });
        }

        [Fact]
        public void RunningASavedFileWritesBootAndMainBesideItAndLogsTheRun()
        {
            // A dot in the folder's name stays; only the file name's dots are replaced.
            string file = ide.TempFile("run/v1.2/job.tbs", "MsgBox(0, \"job\")\n");
            OpenLoose(file);
            // A line put in the log beforehand shows that running clears the panel.
            ide.Ui(() => G.Win_Log.TextLog.Text = "old line");
            ide.Click("TB_RunScript");
            Assert.DoesNotContain("old line", Log());
            // Names come from the file name with its dot replaced, so job.tbs gives
            // job_tbs_lzbot_test_boot.tbasic and job_tbs_lzbot_test_main.tbasic, written in the
            // file's own folder.
            string boot = Path.Combine(ide.Temp, "run/v1.2") + "\\job_tbs_lzbot_test_boot.tbasic";
            string main = Path.Combine(ide.Temp, "run/v1.2") + "\\job_tbs_lzbot_test_main.tbasic";
            // The boot file is bootD.tbs followed by a comment line and an include of the main
            // file, joined with \r\n.
            Assert.Equal(Read(G.OptPath + "bootD.tbs") + "\r\n// 引入代码主文件\r\n#include Once \"" + main + "\"\r\n", Read(boot));
            Assert.Equal("MsgBox(0, \"job\")\n", Read(main));
            WaitForLog("Runner: job_tbs_lzbot_test_boot.tbasic exited with code 0");
            Assert.Contains("thinBasic: read " + main + " (1 lines)", Log());
            // Each log line starts with a [yyyy.MM.dd HH:mm:ss] stamp; the hour of a minute ago is
            // accepted too, for a run just after the hour turns.
            Assert.Matches(@"\[\d{4}\.\d\d\.\d\d (" + System.DateTime.Now.AddMinutes(-1).ToString("HH") + "|" + System.DateTime.Now.ToString("HH") + @"):\d\d:\d\d\] > thinBasic: read ", Log());
            Assert.True(ide.Ui(() => G.Win_Log.Visible));

            // Debug run uses the same boot file name and logs it under Debug.
            ide.Click("Menu_DebugRunScript");
            WaitForLog("Debug: job_tbs_lzbot_test_boot.tbasic exited with code 0");

            // The clear button's handler is called directly and empties the panel.
            ide.Ui(() => Ide.Call(G.Win_Log, "Tool_Cls_Click", null, null));
            Assert.Equal("", Log());
        }

        [Fact]
        public void LogPanelTakesManyLinesWhileTheWindowGoesOn()
        {
            using (System.Net.Sockets.UdpClient client = new System.Net.Sockets.UdpClient())
            {
                for (int i = 0; i < 100; i++)
                {
                    // Each datagram carries text after a NUL; only the part before it must reach
                    // the panel.
                    byte[] line = Encoding.Default.GetBytes("line " + i + "\0garbage");
                    client.Send(line, line.Length, "127.0.0.1", 21976);
                    // Sends are 10 ms apart and every 20th asks the UI thread to scroll, so UI
                    // work runs between arriving lines.
                    System.Threading.Thread.Sleep(10);
                    if (i % 20 == 0) ide.Ui(() => G.Win_Log.TextLog.ScrollToCaret());
                }
            }
            // The last line, with its stamp's end and a line break, shows that all 100 lines
            // arrived.
            WaitForLog("] > line 99" + System.Environment.NewLine);
            Assert.DoesNotContain("garbage", Log());
        }

        [Fact]
        public void BuildingASavedFileBundlesItIntoAnExeBesideIt()
        {
            string file = ide.TempFile("build/app.tbs", "' app\n");
            OpenLoose(file);
            ide.Click("TB_BuildScript");
            // A build writes its boot file to the temp folder, not beside the script.
            string boot = Read(G.TempPath + "boot.tbasic");
            Assert.StartsWith("\r\n// 修改生成文件的版本信息\r\n#BUNDLE Type Gui\r\n", boot);
            Assert.Contains("#BUNDLE Version \"FileVersion\", \"1.0.0.0\"\r\n", boot);
            Assert.EndsWith("#include Once \"" + G.TempPath + "main.tbasic\"\r\n", boot);
            string exe = Path.Combine(ide.Temp, "build/app.exe");
            // The exe is written beside the script and named after it; the test waits for it to
            // appear.
            Ide.Until(() => File.Exists(exe));
            WaitForLog("build: wrote " + Path.GetDirectoryName(file) + "\\app.exe");
            Assert.Contains("#BUNDLE Type Gui", File.ReadAllText(exe));
            Assert.Contains("' app", File.ReadAllText(exe));
        }

        [Fact]
        public void AnUnsavedFileRunsFromTheTempFolderAndHasNoExeToBuild()
        {
            ide.Ui(() => G.ActiveProject = null);
            ide.Click("TB_NewFile");
            ide.Click("TB_RunScript");
            Assert.Contains("#include Once \"" + G.TempPath + "main.tbasic\"", Read(G.TempPath + "boot.tbasic"));
            // The main file holds the new file's template text, with its Main function.
            Assert.Contains("Function Main() As Long", Read(G.TempPath + "main.tbasic"));
            WaitForLog("Runner: boot.tbasic exited with code 0");
            ide.Click("TB_BuildScript");
            // Building the unsaved file has no output name, and the log says nothing was written.
            WaitForLog("build: no output file was given, nothing written");
        }

        [Fact]
        public void RunningAndBuildingAProjectTakesItsFilesPluginsAndBootCode()
        {
            // RelyCode names code the run puts in the boot file; RelyFile names a data file copied
            // under the output folder.
            ProjectTests.MakePlugin("RunLib", new JObject { ["RelyCode"] = "rely.tbs", ["RelyFile"] = new JArray("data/run.dat") });
            string plugin = G.PlugPath.Replace('\\', '/') + "RunLib/";
            File.WriteAllText(plugin + "rely.tbs", "' rely code");
            Directory.CreateDirectory(plugin + "data");
            File.WriteAllText(plugin + "data/run.dat", "data");
            string lzp = ProjectTests.MakeProject(ide, "runproj", "a.tbs", "b.tbs");
            string dir = Path.GetDirectoryName(lzp);
            EditProject proj = ide.Ui(() =>
            {
                EditManage.Open(lzp);
                EditProject p = G.WorkSpace.Projects.Cast<EditProject>().Last();
                // The library, the boot code and a's editor text change in memory only; nothing is
                // saved.
                p.Librarys.Add("RunLib");
                p.BootCode = "' boot code";
                ((EditItem)p.Files[0]).Window.Edit.Text = "' edited a";
                // Picking the root node makes the project active, so the run takes the whole
                // project.
                G.Win_Project.WorkTree.SelectedNode = p.RootNode;
                Assert.Same(p, G.ActiveProject);
                return p;
            });

            ide.Click("TB_RunScript");
            // Output goes to the project's App folder, set by its AppPath.
            string boot = File.ReadAllText(Path.Combine(dir, "App/lzbot_test_boot.tbasic"));
            Assert.Contains("' rely code\r\n", boot);
            // The plugin's rely code comes before the project's boot code.
            Assert.True(boot.IndexOf("' rely code") < boot.IndexOf("' boot code"));
            Assert.EndsWith("#include Once \"" + proj.ProjPath + "App\\lzbot_test_main.tbasic\"\r\n", boot);
            // Main joins the files in order, each followed by three line breaks: a's editor text,
            // unsaved edit included, then b as read from disk.
            Assert.Equal("' edited a\r\n\r\n\r\n' b.tbs\n\r\n\r\n\r\n", File.ReadAllText(Path.Combine(dir, "App/lzbot_test_main.tbasic")));
            // The RelyFile keeps its relative path under App.
            Assert.Equal("data", File.ReadAllText(Path.Combine(dir, "App/data/run.dat")));
            WaitForLog("Runner: lzbot_test_boot.tbasic exited with code 0");
            // After the run the version's fourth part reads 1, and the build below writes it as
            // 1.0.0.1.
            Assert.Equal(1, ide.Ui(() => proj.Build_FileVersion4));

            ide.Click("TB_BuildScript");
            string bundled = Path.Combine(dir, "App/runproj.exe");
            Ide.Until(() => File.Exists(bundled));
            // The project build names the bundle after the project and still writes its boot file
            // to the temp folder.
            Assert.Contains("#BUNDLE Name \"runproj\"", Read(G.TempPath + "boot.tbasic"));
            Assert.Contains("#BUNDLE Version \"FileVersion\", \"1.0.0.1\"", Read(G.TempPath + "boot.tbasic"));
            // The exe's text is polled until it holds the edit from a's editor, not read once
            // after the file appears.
            Ide.Until(() => File.ReadAllText(bundled).Contains("' edited a"));
        }

        [Fact]
        public void AMissingToolchainFileIsReportedAndNothingStarts()
        {
            string runner = G.BinPath.Replace('\\', '/') + "Runner.exe";
            // Runner.exe is moved aside and moved back in finally, so the bin folder is restored
            // even when an assert fails.
            File.Move(runner, runner + ".away");
            try
            {
                OpenLoose(ide.TempFile("missing/m.tbs", ""));
                // Running then shows a message box naming the missing path, and no boot file is
                // written beside the script.
                string text = ide.Answer(() => ide.Main.TB_RunScript.PerformClick(), DialogResult.OK);
                Assert.Equal("调试器文件不存在(" + G.BinPath + "Runner.exe)，请检查是否被杀毒软件误杀 !", text);
                Assert.False(File.Exists(Path.Combine(ide.Temp, "missing/m_tbs_lzbot_test_boot.tbasic")));
            }
            finally
            {
                File.Move(runner + ".away", runner);
            }
        }

        [Fact]
        public void ToolsMenuStartsTheToolsOrSaysTheFileIsMissing()
        {
            // Each tool that starts writes a started line to the log.
            ide.Click("Menu_Tool_Designer");
            WaitForLog("thinVisualDesigner started");
            ide.Click("Menu_Tool_FileAssoc");
            WaitForLog("FileAssociation started");

            string dbgview = G.ToolPath.Replace('\\', '/') + "Dbgview.exe";
            // With Dbgview.exe moved aside, the menu shows a box naming the missing file; once it
            // is restored, the same item starts it.
            File.Move(dbgview, dbgview + ".away");
            try
            {
                Assert.Equal("找不到文件 : " + G.ToolPath + "Dbgview.exe", ide.Answer(() => ide.Item("Menu_Tool_DbgView").PerformClick(), DialogResult.OK));
            }
            finally
            {
                File.Move(dbgview + ".away", dbgview);
            }
            ide.Click("Menu_Tool_DbgView");
            WaitForLog("Dbgview started");

            // About shows a box whose text is G.Language_AboutText.
            Assert.Equal(G.Language_AboutText, ide.Answer(() => ide.Item("Menu_About").PerformClick(), DialogResult.OK));
        }
    }
}

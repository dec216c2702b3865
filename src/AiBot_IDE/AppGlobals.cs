/*
 * Holds application-wide state in the static class G: the shared docking panels, the workspace,
 * the active editor and project, install-relative folder paths, and options read from
 * setup\option.json when G is first used. The static constructor derives the folder paths from the
 * executable directory and fills the Option_ fields, using defaults for any missing key. It also
 * loads a language JSON when one is configured and present. G also offers helpers for delays that
 * keep the UI running, writing text files as system-default or UTF-8 text, integer parsing and
 * relative path building. EditItem ties one script file to a code editor window docked in
 * G.Win_Main and registered in G.WorkSpace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using Newtonsoft.Json.Linq;
using AutocompleteMenuNS;
using WeifenLuo.WinFormsUI.Docking;


namespace AiBot_IDE
{
    class G
    {
        /// <summary>
        /// Not assigned here; it must be set before EditItem.Create runs, because Create docks its
        /// window into Win_Main.MainDock.
        /// </summary>
        public static MainWindow Win_Main;
        /// <summary>
        /// These panels are built once, when G is first touched, and are shared by the whole
        /// application.
        /// </summary>
        public static Panel_CommandList Win_CommandList = new Panel_CommandList();
        public static Panel_Help Win_Help = new Panel_Help();
        public static Panel_Log Win_Log = new Panel_Log();
        public static Panel_Project Win_Project = new Panel_Project();
        public static Panel_Property Win_Property = new Panel_Property();
        public static Panel_Home Win_Home = new Panel_Home();

        public static NewProject Win_NewProj;

        public static string Language_AboutText = "LzRPA(灵智机器人) Ver 0.972  - Power By jalbeBex(QQ：000000000)";
        public static string Language_NewFile = "新建脚本";

        public static EditItem ActiveEdit = null;
        public static EditProject ActiveProject = null;
        public static EditWorkSpace WorkSpace = new EditWorkSpace();

        public static TreeNode CmdTree_CmdRoot;
        public static TreeNode CmdTree_Favorite;
        public static TreeNode CmdTree_History;
        public static TreeNode CmdTree_Plugin;
        public static TreeNode CmdTree_DocRoot;
        public static TreeNode CmdTree_NoteRoot;

        public static string ExePath;
        public static string OptPath;
        public static string BinPath;
        public static string TempPath;
        public static string HelpPath;
        public static string ToolPath;
        public static string PlugPath;

        public static bool Option_AutoClearTracePrint;
        public static int Option_CommandListView;
        public static string Option_Language;
        public static bool Option_InsertSpace;
        public static JObject Language = null;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this parse is
        /// already done when the constructor reads Option. If setup\option.json is missing or its
        /// root is not a JSON object, the first use of G throws a TypeInitializationException.
        /// </summary>
        public static JObject Option = (JObject)JsonConvert.DeserializeObject(System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "setup\\option.json"));
        public static Dictionary<string, object> FuncInfo = new Dictionary<string, object>();
        public static AutocompleteMenu AutoComplete;


        static G()
        {
            ExePath = AppDomain.CurrentDomain.BaseDirectory;
            OptPath = ExePath + "setup\\";
            BinPath = ExePath + "bin\\";
            TempPath = ExePath + "temp\\";
            HelpPath = ExePath + "Help\\";
            ToolPath = ExePath + "Tool\\";
            PlugPath = ExePath + "Modules\\";

            // A missing "Option" section and a missing individual key fall back to the same
            // defaults: auto-clear on, command list view 3, no language, no inserted space.
            if (Option["Option"] == null)
            {                
                Option_AutoClearTracePrint = true;
                Option_CommandListView = 3;
                Option_Language = null;
                Option_InsertSpace = false;
            }
            else
            {
                if (Option["Option"]["AutoClearTracePrint"] == null)
                    Option_AutoClearTracePrint = true;
                else
                    Option_AutoClearTracePrint = Option["Option"]["AutoClearTracePrint"].Value<bool>();

                if (Option["Option"]["CommandListView"] == null)
                    Option_CommandListView = 3;
                else
                    Option_CommandListView = Option["Option"]["CommandListView"].Value<int>();

                if (Option["Option"]["Language"] == null)
                {
                    Option_Language = null;                    
                }
                else
                {
                    Option_Language = Option["Option"]["Language"].ToString();
                    // Language stays null when the named file does not exist under setup\Language,
                    // so code reading Language must allow for null.
                    if (System.IO.File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "setup\\Language\\" + Option_Language + ".json"))
                    {
                        Language = (JObject)JsonConvert.DeserializeObject(System.IO.File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + "setup\\Language\\" + Option_Language + ".json"));
                    }
                }

                if (Option["Option"]["InsertSpace"] == null)
                    Option_InsertSpace = false;
                else
                    Option_InsertSpace = Option["Option"]["InsertSpace"].Value<bool>();                
            }
        }

        /// <summary>
        /// Waits by looping on TickCount, which counts milliseconds, and calls DoEvents on each
        /// pass so the window keeps handling messages. Other UI event handlers can therefore run
        /// before Delay returns.
        /// </summary>
        public static void Delay(int milliSecond)
        {
            int start = System.Environment.TickCount;
            //当未超时时执行循环
            while (Math.Abs(System.Environment.TickCount - start) < milliSecond)
                System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Creates any missing folders, then overwrites the whole file using the system default
        /// encoding.
        /// </summary>
        public static void WriteFile(string sPath, string sText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            StreamWriter sw = new StreamWriter(sPath, false, Encoding.Default);
            sw.Write(sText);
            sw.Close();
        }

        /// <summary>
        /// Same as WriteFile but with Encoding.UTF8, which makes StreamWriter begin the file with a
        /// byte order mark.
        /// </summary>
        public static void WriteFile_Utf8(string sPath, string sText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            StreamWriter sw = new StreamWriter(sPath, false, Encoding.UTF8);
            sw.Write(sText);
            sw.Close();
        }

        /// <summary>
        /// Returns defaultValue for null, empty, non-numeric or out-of-range text.
        /// </summary>
        public static int ToInt(string intStr, int defaultValue = 0)
        {
            if (int.TryParse(intStr, out int intVal))
            {
                return intVal;
            }
            else return defaultValue;
        }

        /// <summary>
        /// Splits both paths on backslashes and compares segments case-sensitively. Each segment of
        /// absolutePath after the shared prefix adds "..\", then the remaining segments of
        /// relativeTo are appended. For example, absolutePath "C:\a\b" and relativeTo
        /// "C:\a\c\d.txt" share "C:" and "a", so the result is "..\c\d.txt". Empty segments from a
        /// trailing backslash add no "..". The method throws ArgumentException when the first
        /// segments differ.
        /// </summary>
        public static string RelativePath(string absolutePath, string relativeTo)
        {
            string[] absoluteDirectories = absolutePath.Split('\\');
            string[] relativeDirectories = relativeTo.Split('\\');

            //Get the shortest of the two paths
            int length = absoluteDirectories.Length < relativeDirectories.Length ? 
                                    absoluteDirectories.Length : relativeDirectories.Length;

            //Use to determine where in the loop we exited
            int lastCommonRoot = -1; int index;

            //Find common root
            for (index = 0; index < length; index++)
                if (absoluteDirectories[index] == relativeDirectories[index])
                    lastCommonRoot = index;
                else
                    break;

            //If we didn't find a common prefix then throw
            if (lastCommonRoot == -1)
                throw new ArgumentException("Paths do not have a common base");

            //Build up the relative path
            StringBuilder relativePath = new StringBuilder();

            //Add on the ..
            for (index = lastCommonRoot + 1; index < absoluteDirectories.Length; index++)
                if (absoluteDirectories[index].Length > 0) relativePath.Append("..\\");

            //Add on the folders
            for (index = lastCommonRoot + 1; index < relativeDirectories.Length - 1; index++)
                relativePath.Append(relativeDirectories[index] + "\\");

            // The last segment of relativeTo is appended without a trailing backslash.
            relativePath.Append(relativeDirectories[relativeDirectories.Length - 1]);
            return relativePath.ToString();
        }
    }

    /// <summary>
    /// One open script: its tree node, its editor window, its file path and name, and the project
    /// it belongs to.
    /// </summary>
    class EditItem
    {
        public TreeNode RootNode;
        public SubWin_CodeEdit Window;
        public string FilePath;
        public string FileName;
        public string ProjPath;
        public EditProject Project;

        public void Create()
        {
            // The window is created and added to the workspace only once, so calling Create again
            // just refreshes the title and reloads the text.
            if (Window == null)
            {
                Window = new SubWin_CodeEdit();
                Window.Tag = this;
                Window.Show(G.Win_Main.MainDock, DockState.Document);
                G.WorkSpace.Edits.Add(this);
            }
            Window.Text = FileName;
            // An empty path means a new script, which gets a Main template. A non-empty path to a
            // file that does not exist leaves the editor text as it was.
            if (FilePath == "")
            {
                Window.Edit.Text = Environment.NewLine + "Function Main() As Long" + Environment.NewLine + "    MsgBox(\"Hello World\")" + Environment.NewLine + "End Function" + Environment.NewLine;
            }
            else if (System.IO.File.Exists(FilePath))
            {
                // .tbasicu files are read as UTF-8, which matches WriteFile_Utf8; every other file
                // is read with the system default encoding, which matches WriteFile.
                if (System.IO.Path.GetExtension(FilePath).ToLower() == ".tbasicu")
                    Window.Edit.Text = System.IO.File.ReadAllText(FilePath, Encoding.UTF8);
                else
                    Window.Edit.Text = System.IO.File.ReadAllText(FilePath, Encoding.Default);
            }

            // Clearing the undo history and setting the save point make the loaded text impossible
            // to undo and mark the editor as unmodified.
            Window.Edit.EmptyUndoBuffer();
            Window.Edit.SetSavePoint();    
        }

        /// <summary>
        /// If the item is garbage-collected while it still holds a window, the finalizer closes and
        /// disposes that window.
        /// </summary>
        ~EditItem()
        {
            if (Window != null)
            {                
                Window.Close();
                Window.Dispose();
            }
        }
    }
}

/*
 * The main IDE window. On load it applies localized captions from the shared `G.Language` JSON
 * tree and restores the dock layout from `setup\layout.xml`, falling back to docking four default
 * panels. It then opens a file named on the command line, or the home page. Most menu and toolbar
 * handlers forward to the editor control of `G.ActiveEdit` or to `EditManage`, and show a message
 * when no editor is active. Run, debug-run and build all go through `MakeCode`, which writes a
 * boot script and a main script, then starts `Runner.exe`, `Debug.exe` or `build.exe`. On closing
 * it asks about changed projects, saves the dock layout and sends a message through the log panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AiBot_IDE;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// Main form of the IDE. It owns the menu, toolbar, status strip and `DockPanel`, while
    /// editors, panels, projects and folder paths are reached through static members of `G`.
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// Container handed to `ThemeTools` in `InitializeComponent`, so the extender is disposed
        /// together with the form in `Dispose`.
        /// </summary>
        private IContainer components;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// These fields are `ToolStripSeparator` despite the `toolStripMenuItem` names. They only
        /// split the File menu into groups and carry no handlers.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;

        /// <summary>
        /// The toolbar and its buttons are public fields, so code holding the form can reach them.
        /// `InitializeComponent` creates the edit, search, bookmark, indent and comment buttons,
        /// and `TB_SaveFile`, with `Enabled` set to false.
        /// </summary>
        public ToolStrip MainTool;
        public ToolStripButton TB_OpenFile;
        public ToolStripButton TB_SaveFile;
        public ToolStripButton TB_SaveAll;
        public ToolStripButton TB_Redo;
        public ToolStripButton TB_Find;
        public ToolStripButton TB_Cut;
        public ToolStripButton TB_Copy;
        public ToolStripButton TB_Paste;
        public ToolStripButton TB_Delete;
        public ToolStripButton TB_Undo;
        public ToolStripButton TB_Replace;
        public ToolStripButton TB_Flag;
        public ToolStripButton TB_FlagBack;
        public ToolStripButton TB_FlagNext;
        public ToolStripButton TB_UnFlag;
        public ToolStripButton TB_AddIndent;
        public ToolStripButton TB_SubIndent;
        public ToolStripButton TB_SetComment;
        public ToolStripButton TB_DelComment;
        public ToolStripButton TB_BuildScript;
        public ToolStripButton TB_RunScript;
        /// <summary>
        /// Top-level strips and the dock host. `InitializeComponent` adds `MainDock` to `Controls`
        /// before the status strip, toolbar and menu, so the `Fill`-docked panel gets the space the
        /// other strips leave.
        /// </summary>
        public MenuStrip MainMenu;
        public StatusStrip MainStatus;
        /// <summary>
        /// Host for the four tool panels, the home page and the editor documents. Its arrangement
        /// is read from and written to `setup\layout.xml` under the application base directory.
        /// </summary>
        public DockPanel MainDock;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripSeparator toolStripMenuItem7;
        /// <summary>
        /// Edit-menu items. Their default captions come from `InitializeComponent` and are
        /// overwritten in `MainWindow_Load` when the language file supplies a key.
        /// </summary>
        public ToolStripMenuItem Menu_Undo;
        public ToolStripMenuItem Menu_Redo;
        public ToolStripMenuItem Menu_Cut;
        public ToolStripMenuItem Menu_Copy;
        public ToolStripMenuItem Menu_Paste;
        public ToolStripMenuItem Menu_Delete;
        public ToolStripMenuItem Menu_SelectAll;
        public ToolStripMenuItem Menu_Find;
        public ToolStripMenuItem Menu_Replace;
        public ToolStripMenuItem Menu_File;
        public ToolStripMenuItem Menu_Edit;
        public ToolStripMenuItem Menu_Win_View;
        public ToolStripMenuItem Menu_Run;
        public ToolStripMenuItem Menu_Tool;
        public ToolStripMenuItem Menu_Help;
        public ToolStripMenuItem Menu_NewFile;
        public ToolStripMenuItem Menu_OpenFile;
        public ToolStripMenuItem Menu_CloseFile;
        public ToolStripMenuItem Menu_CloseAllFile;
        public ToolStripMenuItem Menu_NewProj;
        public ToolStripMenuItem Menu_SaveFile;
        public ToolStripMenuItem Menu_SaveAsFile;
        public ToolStripMenuItem Menu_SaveAllFile;
        private ToolStripSeparator toolStripMenuItem3;
        public ToolStripMenuItem Menu_Quit;
        /// <summary>
        /// `ThemeLight` is the theme assigned to `MainDock.Theme` in `InitializeComponent`. It is
        /// also passed to `ThemeTools.SetStyle` for the three strips in `MainWindow_Load`.
        /// </summary>
        public VS2015BlueTheme ThemeBlue;
        public VS2015DarkTheme ThemeDark;
        public VS2015LightTheme ThemeLight;
        /// <summary>
        /// Restyles the menu, toolbar and status strips so they look like the docking theme. It is
        /// created with the `components` container so it is disposed with the form.
        /// </summary>
        public VisualStudioToolStripExtender ThemeTools;
        private ToolStripMenuItem Menu_About;
        private ToolStripMenuItem Menu_Help_ThinBasic;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem Menu_Tool_Designer;
        private ToolStripMenuItem Menu_RunScript;
        private ToolStripMenuItem Menu_DebugRunScript;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem Menu_BuildScript;
        private ToolStripMenuItem Menu_ZoomIn;
        private ToolStripMenuItem Menu_ZoomOut;
        private ToolStripMenuItem Menu_Zoom100;
        private ToolStripMenuItem Menu_Indent;
        private ToolStripMenuItem Menu_Outdent;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem Menu_Upper;
        private ToolStripMenuItem Menu_Lower;
        private ToolStripMenuItem Menu_QuickFind;
        private ToolStripMenuItem Menu_Win_Help;
        private ToolStripMenuItem Menu_Win_Cmds;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem Menu_Win_Log;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem Menu_Tool_FileAssoc;
        private ToolStripMenuItem Menu_Win_Proj;
        private ToolStripMenuItem Menu_Win_Home;
        private ToolStripSeparator toolStripMenuItem14;
        public ToolStripButton TB_NewFile;
        private ToolStripButton TB_NewProject;
        /// <summary>
        /// Single status-bar label. Its designer text is replaced by the `StatusText` entry of the
        /// language file when that key exists.
        /// </summary>
        private ToolStripStatusLabel StatusText;
        private ToolStripButton TB_Home;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem Menu_Tool_DbgView;
        private ToolStripButton TB_Designer;

        /// <summary>
        /// The constructor only builds the controls. Everything that depends on `G`, such as
        /// localization, layout and opening files, waits for the `Load` event.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 窗口加载完成后 执行的功能
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Stored in the shared `G` state before any other load step, so the steps that follow
            // run with the main window already registered.
            G.Win_Main = this;
            // Uses the icon associated with the running executable, so the window and the exe show
            // the same icon without a separate resource.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            //--------------------------------
            // 加载菜单文字
            //--------------------------------

            if (G.Language != null)
            {
                // Every lookup below is guarded by a null check on its key. A language file that
                // lacks any entry leaves that control with the caption set in
                // `InitializeComponent`, instead of failing the load.
                if (G.Language["MainWindow"] != null)
                {
                    if (G.Language["MainWindow"]["Title"] != null)
                    {
                        // The window title is replaced only when `Title` is present. Otherwise the
                        // designer caption stays.
                        this.Text = G.Language["MainWindow"]["Title"].ToString();
                    }
                    //===============================
                    // 菜单：文件
                    //===============================
                    if (G.Language["MainWindow"]["Menu_File"] != null)
                    {
                        // Top-level menu captions come from the same `MainWindow` section as their
                        // items. Each item is looked up on its own, so a partial translation is
                        // allowed.
                        this.Menu_File.Text = G.Language["MainWindow"]["Menu_File"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_NewProj"] != null)
                    {
                        // Key names in the language file do not always match control names. The
                        // key is what must match the file; for example `Menu_File_Open` feeds
                        // `Menu_OpenFile`.
                        this.Menu_NewProj.Text = G.Language["MainWindow"]["Menu_File_NewProj"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_NewFile"] != null)
                    {
                        this.Menu_NewFile.Text = G.Language["MainWindow"]["Menu_File_NewFile"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_Open"] != null)
                    {
                        this.Menu_OpenFile.Text = G.Language["MainWindow"]["Menu_File_Open"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_Save"] != null)
                    {
                        this.Menu_SaveFile.Text = G.Language["MainWindow"]["Menu_File_Save"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_SaveAs"] != null)
                    {
                        this.Menu_SaveAsFile.Text = G.Language["MainWindow"]["Menu_File_SaveAs"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_SaveAll"] != null)
                    {
                        this.Menu_SaveAllFile.Text = G.Language["MainWindow"]["Menu_File_SaveAll"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_Close"] != null)
                    {
                        this.Menu_CloseFile.Text = G.Language["MainWindow"]["Menu_File_Close"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_CloseAll"] != null)
                    {
                        this.Menu_CloseAllFile.Text = G.Language["MainWindow"]["Menu_File_CloseAll"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_File_Quit"] != null)
                    {
                        this.Menu_Quit.Text = G.Language["MainWindow"]["Menu_File_Quit"].ToString();
                    }
                    //===============================
                    // 菜单：编辑
                    //===============================
                    if (G.Language["MainWindow"]["Menu_Edit"] != null)
                    {
                        // Edit-menu captions. The shortcut hints such as `Ctrl+Z` are separate
                        // properties and are not affected by these text changes.
                        this.Menu_Edit.Text = G.Language["MainWindow"]["Menu_Edit"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Undo"] != null)
                    {
                        this.Menu_Undo.Text = G.Language["MainWindow"]["Menu_Edit_Undo"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Redo"] != null)
                    {
                        this.Menu_Redo.Text = G.Language["MainWindow"]["Menu_Edit_Redo"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Cut"] != null)
                    {
                        this.Menu_Cut.Text = G.Language["MainWindow"]["Menu_Edit_Cut"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Copy"] != null)
                    {
                        this.Menu_Copy.Text = G.Language["MainWindow"]["Menu_Edit_Copy"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Paste"] != null)
                    {
                        this.Menu_Paste.Text = G.Language["MainWindow"]["Menu_Edit_Paste"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Delete"] != null)
                    {
                        this.Menu_Delete.Text = G.Language["MainWindow"]["Menu_Edit_Delete"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_SelectAll"] != null)
                    {
                        this.Menu_SelectAll.Text = G.Language["MainWindow"]["Menu_Edit_SelectAll"].ToString();
                    }

                    if (G.Language["MainWindow"]["Menu_Edit_IncrIndent"] != null)
                    {
                        // The key `Menu_Edit_IncrIndent` feeds `Menu_Indent`, and
                        // `Menu_Edit_DecrIndent` below feeds `Menu_Outdent`.
                        this.Menu_Indent.Text = G.Language["MainWindow"]["Menu_Edit_IncrIndent"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_DecrIndent"] != null)
                    {
                        this.Menu_Outdent.Text = G.Language["MainWindow"]["Menu_Edit_DecrIndent"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_QuickFind"] != null)
                    {
                        // Quick find and full find have separate keys and separate menu items,
                        // bound to different shortcuts in `InitializeComponent`.
                        this.Menu_QuickFind.Text = G.Language["MainWindow"]["Menu_Edit_QuickFind"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Find"] != null)
                    {
                        this.Menu_Find.Text = G.Language["MainWindow"]["Menu_Edit_Find"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_Replace"] != null)
                    {
                        this.Menu_Replace.Text = G.Language["MainWindow"]["Menu_Edit_Replace"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_ToUpper"] != null)
                    {
                        this.Menu_Upper.Text = G.Language["MainWindow"]["Menu_Edit_ToUpper"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Edit_ToLower"] != null)
                    {
                        this.Menu_Lower.Text = G.Language["MainWindow"]["Menu_Edit_ToLower"].ToString();
                    }
                    //===============================
                    // 菜单：视图
                    //===============================
                    if (G.Language["MainWindow"]["Menu_View"] != null)
                    {
                        // The `Menu_View` key feeds the `Menu_Win_View` drop-down, whose items
                        // toggle the dock panels.
                        this.Menu_Win_View.Text = G.Language["MainWindow"]["Menu_View"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_Home"] != null)
                    {
                        this.Menu_Win_Home.Text = G.Language["MainWindow"]["Menu_View_Home"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_FuncList"] != null)
                    {
                        // `Menu_View_FuncList` is the key for the item that toggles
                        // `G.Win_CommandList`.
                        this.Menu_Win_Cmds.Text = G.Language["MainWindow"]["Menu_View_FuncList"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_Help"] != null)
                    {
                        this.Menu_Win_Help.Text = G.Language["MainWindow"]["Menu_View_Help"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_Log"] != null)
                    {
                        this.Menu_Win_Log.Text = G.Language["MainWindow"]["Menu_View_Log"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_Project"] != null)
                    {
                        this.Menu_Win_Proj.Text = G.Language["MainWindow"]["Menu_View_Project"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_ZoomIn"] != null)
                    {
                        this.Menu_ZoomIn.Text = G.Language["MainWindow"]["Menu_View_ZoomIn"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_ZoomOut"] != null)
                    {
                        this.Menu_ZoomOut.Text = G.Language["MainWindow"]["Menu_View_ZoomOut"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_View_Zoom100"] != null)
                    {
                        this.Menu_Zoom100.Text = G.Language["MainWindow"]["Menu_View_Zoom100"].ToString();
                    }
                    //===============================
                    // 菜单：运行
                    //===============================
                    if (G.Language["MainWindow"]["Menu_Run"] != null)
                    {
                        this.Menu_Run.Text = G.Language["MainWindow"]["Menu_Run"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Run_Run"] != null)
                    {
                        // The Run menu's captions. `Menu_Run_Run`, `Menu_Run_Debug` and
                        // `Menu_Run_Build` map to the items wired to the run, debug-run and build
                        // handlers.
                        this.Menu_RunScript.Text = G.Language["MainWindow"]["Menu_Run_Run"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Run_Debug"] != null)
                    {
                        this.Menu_DebugRunScript.Text = G.Language["MainWindow"]["Menu_Run_Debug"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Run_Build"] != null)
                    {
                        this.Menu_BuildScript.Text = G.Language["MainWindow"]["Menu_Run_Build"].ToString();
                    }
                    //===============================
                    // 菜单：工具
                    //===============================
                    if (G.Language["MainWindow"]["Menu_Tool"] != null)
                    {
                        this.Menu_Tool.Text = G.Language["MainWindow"]["Menu_Tool"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Tool_EditUI"] != null)
                    {
                        // `Menu_Tool_EditUI` feeds `Menu_Tool_Designer`, the item that launches
                        // the external designer executable.
                        this.Menu_Tool_Designer.Text = G.Language["MainWindow"]["Menu_Tool_EditUI"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Tool_FileAssociation"] != null)
                    {
                        this.Menu_Tool_FileAssoc.Text = G.Language["MainWindow"]["Menu_Tool_FileAssociation"].ToString();
                    }
                    //===============================
                    // 菜单：帮助
                    //===============================
                    if (G.Language["MainWindow"]["Menu_Help"] != null)
                    {
                        this.Menu_Help.Text = G.Language["MainWindow"]["Menu_Help"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Help_ThinBasic"] != null)
                    {
                        this.Menu_Help_ThinBasic.Text = G.Language["MainWindow"]["Menu_Help_ThinBasic"].ToString();
                    }
                    if (G.Language["MainWindow"]["Menu_Help_LzRPA"] != null)
                    {
                        // The key `Menu_Help_LzRPA` supplies the caption of `Menu_About`.
                        this.Menu_About.Text = G.Language["MainWindow"]["Menu_Help_LzRPA"].ToString();
                    }
                    //--------------------------------------
                    // 快捷工具栏
                    //--------------------------------------
                    //-- 主页
                    if (G.Language["MainWindow"]["Tool_Home"] != null)
                    {
                        // Toolbar buttons are image-only (`DisplayStyle` is `Image`), so their
                        // localized text goes into `ToolTipText` rather than `Text`.
                        this.TB_Home.ToolTipText = G.Language["MainWindow"]["Tool_Home"].ToString();
                    }
                    //-- 新建工程
                    if (G.Language["MainWindow"]["Tool_NewProj"] != null)
                    {
                        this.TB_NewProject.ToolTipText = G.Language["MainWindow"]["Tool_NewProj"].ToString();
                    }
                    //-- 新建文件
                    if (G.Language["MainWindow"]["Tool_NewFile"] != null)
                    {
                        this.TB_NewFile.ToolTipText = G.Language["MainWindow"]["Tool_NewFile"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Open"] != null)
                    {
                        this.TB_OpenFile.ToolTipText = G.Language["MainWindow"]["Tool_Open"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Save"] != null)
                    {
                        this.TB_SaveFile.ToolTipText = G.Language["MainWindow"]["Tool_Save"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_SaveAll"] != null)
                    {
                        this.TB_SaveAll.ToolTipText = G.Language["MainWindow"]["Tool_SaveAll"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Cut"] != null)
                    {
                        this.TB_Cut.ToolTipText = G.Language["MainWindow"]["Tool_Cut"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Copy"] != null)
                    {
                        this.TB_Copy.ToolTipText = G.Language["MainWindow"]["Tool_Copy"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Paste"] != null)
                    {
                        this.TB_Paste.ToolTipText = G.Language["MainWindow"]["Tool_Paste"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Delete"] != null)
                    {
                        this.TB_Delete.ToolTipText = G.Language["MainWindow"]["Tool_Delete"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Undo"] != null)
                    {
                        this.TB_Undo.ToolTipText = G.Language["MainWindow"]["Tool_Undo"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Redo"] != null)
                    {
                        this.TB_Redo.ToolTipText = G.Language["MainWindow"]["Tool_Redo"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Find"] != null)
                    {
                        this.TB_Find.ToolTipText = G.Language["MainWindow"]["Tool_Find"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Replace"] != null)
                    {
                        this.TB_Replace.ToolTipText = G.Language["MainWindow"]["Tool_Replace"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_AddFlag"] != null)
                    {
                        // Bookmark buttons take their tooltips from the `AddFlag`, `PrevFlag`,
                        // `NextFlag` and `DelFlag` keys.
                        this.TB_Flag.ToolTipText = G.Language["MainWindow"]["Tool_AddFlag"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_PrevFlag"] != null)
                    {
                        this.TB_FlagBack.ToolTipText = G.Language["MainWindow"]["Tool_PrevFlag"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_NextFlag"] != null)
                    {
                        this.TB_FlagNext.ToolTipText = G.Language["MainWindow"]["Tool_NextFlag"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_DelFlag"] != null)
                    {
                        this.TB_UnFlag.ToolTipText = G.Language["MainWindow"]["Tool_DelFlag"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_IncrIndent"] != null)
                    {
                        this.TB_AddIndent.ToolTipText = G.Language["MainWindow"]["Tool_IncrIndent"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_DecrIndent"] != null)
                    {
                        this.TB_SubIndent.ToolTipText = G.Language["MainWindow"]["Tool_DecrIndent"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_AddCommant"] != null)
                    {
                        // The keys are read exactly as `Tool_AddCommant` and `Tool_DelCommant`, so
                        // a language file must use that spelling for these tooltips to change.
                        this.TB_SetComment.ToolTipText = G.Language["MainWindow"]["Tool_AddCommant"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_DelCommant"] != null)
                    {
                        this.TB_DelComment.ToolTipText = G.Language["MainWindow"]["Tool_DelCommant"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_EditUI"] != null)
                    {
                        // `Tool_EditUI` sets the tooltip of `TB_Designer`, the toolbar twin of
                        // `Menu_Tool_Designer`.
                        this.TB_Designer.ToolTipText = G.Language["MainWindow"]["Tool_EditUI"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Run"] != null)
                    {
                        this.TB_RunScript.ToolTipText = G.Language["MainWindow"]["Tool_Run"].ToString();
                    }
                    if (G.Language["MainWindow"]["Tool_Build"] != null)
                    {
                        this.TB_BuildScript.ToolTipText = G.Language["MainWindow"]["Tool_Build"].ToString();
                    }
                    if (G.Language["MainWindow"]["AboutLzRPA"] != null)
                    {
                        // The about text is not shown here but kept in `G.Language_AboutText`.
                        // `Menu_About_Click` displays it later.
                        G.Language_AboutText = G.Language["MainWindow"]["AboutLzRPA"].ToString();
                    }
                    if (G.Language["MainWindow"]["StatusText"] != null)
                    {
                        // Replaces the default status-bar text when the key exists.
                        this.StatusText.Text = G.Language["MainWindow"]["StatusText"].ToString();
                    }
                }// MainWindow

                // The `Global` section is checked independently of `MainWindow`, so it is applied
                // even when the `MainWindow` section is absent.
                if (G.Language["Global"] != null)
                {
                    if (G.Language["Global"]["NewFile"] != null)
                    {
                        // Stored in shared `G` state rather than on a control. Nothing in this
                        // class reads it.
                        G.Language_NewFile = G.Language["Global"]["NewFile"].ToString();
                    }
                }
            }

            //--------------------------------
            // 读取窗体布局
            //--------------------------------
            try
            {
                // Restores every docked window saved at the last close. Each saved entry's persist
                // string is mapped back to an existing panel by `GetContentFromPersistString`. Any
                // exception, such as a missing file or a malformed layout, is swallowed and
                // handled by the `catch` block.
                MainDock.LoadFromXml(AppDomain.CurrentDomain.BaseDirectory + @"setup\layout.xml", new DeserializeDockContent(GetContentFromPersistString));
            }
            catch (Exception)
            {
                // Fallback when no usable layout could be loaded: the four tool panels are docked
                // into `MainDock`, and the home page is left to the code further down.
                G.Win_CommandList.Show(MainDock);
                G.Win_Help.Show(MainDock);
                G.Win_Log.Show(MainDock);
                G.Win_Project.Show(MainDock);
            }
            // Styling is applied after the layout step with the same `ThemeLight` used by
            // `MainDock`, so strips and docked windows share one VS2015 look.
            this.ThemeTools.SetStyle(this.MainMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, ThemeLight);
            this.ThemeTools.SetStyle(this.MainTool, VisualStudioToolStripExtender.VsVersion.Vs2015, ThemeLight);
            this.ThemeTools.SetStyle(this.MainStatus, VisualStudioToolStripExtender.VsVersion.Vs2015, ThemeLight);

            /////////////////////////////////////////////////////
            // 启动时需要预先显示一些窗体，不然后面隐藏时会报错
            if (!G.Win_Log.Visible)
            {
                G.Win_Log.Show();
                G.Win_Log.Hide();
            }
            if (!G.Win_Help.Visible)
            {
                G.Win_Help.Show();
                G.Win_Help.Hide();
            }
            if (!G.Win_CommandList.Visible)
            {
                G.Win_CommandList.Show();
                G.Win_CommandList.Hide();
            }
            if (!G.Win_Project.Visible)
            {
                G.Win_Project.Show();
                G.Win_Project.Hide();
            }

            // When started with `-open`, the named file is opened instead of the home page.
            if (CommandLine.Has("-open"))
            {
                string file = CommandLine.Get("-open").Take();
                // Removes double quotes at both ends, so a value such as `"D:\work\a b.tbs"`
                // becomes `D:\work\a b.tbs` before the existence check.
                file = file.Trim(new char[] { '"' });
                if (File.Exists(file))
                {
                    // In this branch neither the home page is shown nor the workspace tree
                    // refreshed here; only the file is handed to `EditManage`.
                    EditManage.Open(file);
                }
                else
                {
                    // A missing file is reported and startup then continues exactly like the
                    // no-argument case below.
                    MessageBox.Show("文件不存在 : " + file, "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //-- 打开系统主页
                    G.Win_Home.Show(MainDock);

                    //-- 更新工作空间
                    G.Win_Project.UpdateWorkSpaceTree();
                }
            }
            else
            {
                //-- 打开系统主页
                G.Win_Home.Show(MainDock);

                //-- 更新工作空间
                G.Win_Project.UpdateWorkSpaceTree();
            }

        }// MainWindow_Load

        /// <summary>
        /// 根据保存的布局信息还原停靠窗体
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Compares against the full type name, since `typeof(T).ToString()` includes the
            // namespace (for example `AiBot_IDE.Panel_Help`). Matching entries return the single
            // instance already held in `G`, so a restored layout reuses the existing panels.
            if (persistString == typeof(Panel_CommandList).ToString())
            {
                return G.Win_CommandList;
            }
            if (persistString == typeof(Panel_Help).ToString())
            {
                return G.Win_Help;
            }
            if (persistString == typeof(Panel_Log).ToString())
            {
                return G.Win_Log;
            }
            if (persistString == typeof(Panel_Project).ToString())
            {
                return G.Win_Project;
            }
            // Any other persist string gets null, so only the four tool panels are recognized when
            // a saved layout is rebuilt.
            return null;
        }

        /// <summary>
        /// 窗体关闭前的警告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks about each workspace project whose `IsChange` flag is set, one dialog per
            // project, in the order of `G.WorkSpace.Projects`.
            foreach (EditProject proj in G.WorkSpace.Projects)
            {
                if (proj.IsChange)
                {
                    DialogResult r = MessageBox.Show("已打开的工程（" + proj.Project_Description + "）有修改，是否保存？",
                        "LzRPA", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.Cancel)
                    {
                        // Cancel stops the close and ends the loop at once. Projects already
                        // answered Yes earlier in the loop stay saved, and projects after this one
                        // are not asked.
                        e.Cancel = true;
                        return;
                    }
                    else if (r == DialogResult.Yes)
                    {
                        // Yes saves that project before moving to the next one. No skips saving
                        // and lets the close go on.
                        proj.Save();
                    }
                }
            }
        }

        /// <summary>
        /// 窗体关闭时送消息给守护进程，让他删除关联配置文件
        /// </summary>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 保存最后的窗体状态
            MainDock.SaveAsXml(AppDomain.CurrentDomain.BaseDirectory + @"setup\layout.xml");

            // 通知主控守护进程，释放持有的相应资源
            G.Win_Log.Send("del#" + Process.GetCurrentProcess().Id);
        }

        private bool Option_Load()
        {
            return true;
        }

        /// <summary>
        /// 打开新建工程窗口 
        /// </summary>
        private void TB_NewProject_Click(object sender, EventArgs e)
        {
            // A new `NewProject` dialog is created on every click and stored in `G.Win_NewProj`.
            // `ShowDialog` blocks the main window until it closes.
            G.Win_NewProj = new NewProject();
            G.Win_NewProj.ShowDialog();
        }

        /// <summary>
        /// 新建文件 
        /// </summary>
        private void TB_NewFile_Click(object sender, EventArgs e)
        {
            // Both the File menu item and the toolbar button are wired to this handler in
            // `InitializeComponent`.
            EditManage.NewFile_ThinBasic();
        }

        /// <summary>
        /// 打开已存在的文件
        /// </summary>
        private void TB_OpenFile_Click(object sender, EventArgs e)
        {
            // The parameterless `Open` is used here. Startup uses `Open(file)` with a path taken
            // from the command line.
            EditManage.Open();
        }

        /// <summary>
        /// 保存当前文件
        /// </summary>
        private void TB_SaveFile_Click(object sender, EventArgs e)
        {
            // Order of preference: the active editor's file first, then the active project only
            // when no editor is active. A message appears only when neither exists.
            if (G.ActiveEdit != null)
            {
                EditManage.SaveFile_ThinBasic(G.ActiveEdit);
            }
            else if (G.ActiveProject != null)
            {
                G.ActiveProject.Save();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 文件另存为
        /// </summary>
        private void TB_SaveAsFile_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Unlike Save, Save As has no project fallback: with no active editor it only
                // shows the message.
                EditManage.SaveAsFile_ThinBasic(G.ActiveEdit);
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 保存全部文件
        /// </summary>
        private void TB_SaveAll_Click(object sender, EventArgs e)
        {
            EditManage.SaveAllFile_ThinBasic();
        }

        /// <summary>
        /// 关闭当前编辑窗口
        /// </summary>
        private void TB_Close_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Closes through the editor window's own `Close`, so whatever closing logic that
                // window has runs as for a tab close.
                G.ActiveEdit.Window.Close();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 关闭全部编辑窗口
        /// </summary>
        private void TB_CloseAll_Click(object sender, EventArgs e)
        {
            // Closes every editor through `EditManage`. The menu item bound to this handler has no
            // toolbar twin.
            EditManage.CloseAllFile_ThinBasic();
        }

        /// <summary>
        /// 剪切 
        /// </summary>
        private void TB_Cut_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // With an empty selection, Cut takes the whole current line. The line containing
                // the caret is selected from its `Position` to its `EndPosition` and then cut.
                if (G.ActiveEdit.Window.Edit.SelectedText == "")
                {
                    int li = G.ActiveEdit.Window.Edit.LineFromPosition(G.ActiveEdit.Window.Edit.CurrentPosition);
                    G.ActiveEdit.Window.Edit.SetSel(G.ActiveEdit.Window.Edit.Lines[li].Position,
                        G.ActiveEdit.Window.Edit.Lines[li].EndPosition);
                    G.ActiveEdit.Window.Edit.Cut();
                }
                else
                {
                    G.ActiveEdit.Window.Edit.Cut();
                }
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 复制 
        /// </summary>
        private void TB_Copy_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Copy mirrors Cut: with nothing selected, the current line's `Text` is put on the
                // clipboard directly, and the selection in the editor is left untouched.
                if (G.ActiveEdit.Window.Edit.SelectedText == "")
                {
                    int li = G.ActiveEdit.Window.Edit.LineFromPosition(G.ActiveEdit.Window.Edit.CurrentPosition);
                    Clipboard.SetDataObject(G.ActiveEdit.Window.Edit.Lines[li].Text);
                }
                else
                {
                    G.ActiveEdit.Window.Edit.Copy();
                }
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void TB_Paste_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Paste, Delete, Undo, Redo and Select All below all act on
                // `G.ActiveEdit.Window.Edit`. Each shows the same message when no editor is
                // active.
                G.ActiveEdit.Window.Edit.Paste();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void TB_Delete_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.Clear();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 撤销
        /// </summary>
        private void TB_Undo_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.Undo();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 重做
        /// </summary>
        private void TB_Redo_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.Redo();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void TB_SelectAll_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.SelectAll();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 快速查找浮动框
        /// </summary>
        private void Menu_QuickFind_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Toggles the floating quick-find box. When it opens, it is pre-filled with the
                // current selection (empty if nothing is selected), all its text is selected and
                // it takes focus, so typing replaces the suggestion.
                G.ActiveEdit.Window.QuickFind.Visible = !(G.ActiveEdit.Window.QuickFind.Visible);
                if (G.ActiveEdit.Window.QuickFind.Visible)
                {
                    G.ActiveEdit.Window.QuickFind.txtFind.Text = G.ActiveEdit.Window.Edit.SelectedText;
                    G.ActiveEdit.Window.QuickFind.txtFind.SelectAll();
                    G.ActiveEdit.Window.QuickFind.txtFind.Focus();
                }
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        private void TB_Find_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Full find and replace use the editor window's `FindReplace` object, separate
                // from the quick-find box above.
                G.ActiveEdit.Window.FindReplace.ShowFind();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 替换
        /// </summary>
        private void TB_Replace_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.FindReplace.ShowReplace();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        private void TB_Flag_Click(object sender, EventArgs e)
        {
        }

        private void TB_UnFlag_Click(object sender, EventArgs e)
        {
        }

        private void TB_FlagBack_Click(object sender, EventArgs e)
        {
        }

        private void TB_FlagNext_Click(object sender, EventArgs e)
        {
        }

        private void TB_AddIndent_Click(object sender, EventArgs e)
        {
        }

        private void TB_SubIndent_Click(object sender, EventArgs e)
        {
        }

        private void TB_SetComment_Click(object sender, EventArgs e)
        {
        }

        private void TB_DelComment_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Build is mode 0 of `MakeCode`. With an active project the project's first file is
        /// passed, because `MakeCode` takes the project from that item's `Project` and combines all
        /// project files. Without a project the active editor is passed, and null there is handled
        /// inside `MakeCode`.
        /// </summary>
        private void TB_BuildScript_Click(object sender, EventArgs e)
        {
            if (G.ActiveProject != null)
            {
                MakeCode(0, (EditItem)G.ActiveProject.Files[0]);
            }
            else
            {
                MakeCode(0, G.ActiveEdit);
            }
        }

        /// <summary>
        /// Run is mode 1 of `MakeCode`, chosen the same way: the project's first file when a
        /// project is active, otherwise the active editor.
        /// </summary>
        private void TB_RunScript_Click(object sender, EventArgs e)
        {
            if (G.ActiveProject != null)
            {
                MakeCode(1, (EditItem)G.ActiveProject.Files[0]);
            }
            else
            {
                MakeCode(1, G.ActiveEdit);
            }
        }

        /// <summary>
        /// Debug-run is mode 2 of `MakeCode`, with the same project-or-editor choice as build and
        /// run.
        /// </summary>
        private void TB_DebugRunScript_Click(object sender, EventArgs e)
        {
            if (G.ActiveProject != null)
            {
                MakeCode(2, (EditItem)G.ActiveProject.Files[0]);
            }
            else
            {
                MakeCode(2, G.ActiveEdit);
            }
        }

        /// <summary>
        /// Mode 0 builds an exe, 1 runs with `Runner.exe`, 2 runs with `Debug.exe`. It writes a
        /// boot script that includes a main script holding the user code, then starts the matching
        /// tool. It returns false when there is no editor, a required tool file is missing, or a
        /// library's setup is missing. True means the process was started, not that it succeeded.
        /// For a build, `build.exe` receives the quoted `ExePath`, `thinBasic.exe`, the process
        /// name and the output path.
        /// </summary>
        bool MakeCode(int iMode, EditItem Edit)
        {
            if (Edit == null)
            {
                MessageBox.Show("没有活动的编辑器。");
                return false;
            }

            // The temp folder is created up front because build mode and unsaved files write their
            // scripts there.
            if (!Directory.Exists(G.TempPath))
            {
                Directory.CreateDirectory(G.TempPath);
            }

            // 检测核心文件是否存在
            if (!File.Exists(G.BinPath + @"thinBasic.exe"))
            {
                MessageBox.Show("核心文件不存在(" + G.BinPath + @"thinBasic.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + @"thinBasicc.exe"))
            {
                MessageBox.Show("核心文件不存在(" + G.BinPath + @"thinBasicc.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + @"thinCore.dll"))
            {
                MessageBox.Show("核心文件不存在(" + G.BinPath + @"thinCore.dll)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + @"build\ThinBasic_Bundle_UI.exe"))
            {
                MessageBox.Show("核心文件不存在(" + G.BinPath + @"build\ThinBasic_Bundle_UI.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + @"build\ThinBasic_Bundle_UI_bxsdk32.Dll"))
            {
                MessageBox.Show("核心文件不存在(" + G.BinPath + @"build\ThinBasic_Bundle_UI_bxsdk32.Dll)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + "build.exe"))
            {
                MessageBox.Show("编译器文件不存在(" + G.BinPath + @"build.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + "Runner.exe"))
            {
                MessageBox.Show("调试器文件不存在(" + G.BinPath + @"Runner.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(G.BinPath + "Debug.exe"))
            {
                MessageBox.Show("调试器文件不存在(" + G.BinPath + @"Debug.exe)，请检查是否被杀毒软件误杀 !", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // `buildfile` stays empty unless a path is derived below. `projname` keeps `LzBot`
            // unless a project build overrides it. Build mode reads `boot.tbs` as its template and
            // both run modes read `bootD.tbs`.
            string bootfile, mainfile;
            string buildfile = "";
            string projname = "LzBot";
            string tplfile = (iMode == 0) ? G.OptPath + @"boot.tbs" : G.OptPath + @"bootD.tbs";

            // 打开方式，并不创建工程方式，用系统临时目录作为编译目录
            if (Edit.Project == null)
            {
                // 以产生的临时文件作为源文件编译
                if (iMode == 0 || Edit.FilePath == "")
                {
                    // Builds and never-saved files share the fixed `boot.tbasic` and `main.tbasic`
                    // in the temp folder, so each such run overwrites the previous one.
                    bootfile = G.TempPath + @"boot.tbasic";
                    mainfile = G.TempPath + @"main.tbasic";

                    if (Edit.FilePath != "")
                    {
                        // The exe is placed beside the source with the same base name:
                        // `D:\work\task.tbs` gives `D:\work\task.exe`. An unsaved file in build
                        // mode leaves `buildfile` empty.
                        buildfile = Path.GetDirectoryName(Edit.FilePath) + @"\" + Path.GetFileNameWithoutExtension(Edit.FilePath) + ".exe";
                    }
                }
                else
                {
                    // Only the file name's dots are replaced, so the files sit beside the script.
                    // Example: "D:\v1.2\task.tbs" gives "D:\v1.2\task_tbs_lzbot_test_boot.tbasic".
                    string testfile = Path.GetDirectoryName(Edit.FilePath) + @"\" + Path.GetFileName(Edit.FilePath).Replace(".", "_");
                    // Run and debug of a saved loose file write the test boot and main scripts
                    // next to the script itself.
                    bootfile = testfile + "_lzbot_test_boot.tbasic";
                    mainfile = testfile + "_lzbot_test_main.tbasic";
                }

                // 分析文件扩展名，如果是专门的文件扩展名被我们忽略，因为代码已经是完整的
                string fileext = Path.GetExtension(Edit.FilePath).ToLower();
                // Files with the extensions `.tbasic`, `.tbasicc` or `.tbasicu` are treated as
                // complete programs. The editor text becomes the boot file as is, with no
                // template, version header or include.
                if (Edit.FilePath != "" && (fileext == ".tbasic" || fileext == ".tbasicc" || fileext == ".tbasicu"))
                {
                    if (fileext == ".tbasicu")
                    {
                        // `.tbasicu` text is written through `G.WriteFile_Utf8`, and the other two
                        // extensions through `G.WriteFile`.
                        G.WriteFile_Utf8(bootfile, Edit.Window.Edit.Text);
                    }
                    else
                    {
                        G.WriteFile(bootfile, Edit.Window.Edit.Text);
                    }
                    // The main file is still written, empty, because run and debug pass both the
                    // boot and main paths on the command line.
                    G.WriteFile(mainfile, "");
                }
                else
                {
                    // 读取启动代码
                    string bootcode = File.ReadAllText(tplfile, Encoding.Default);

                    // 添加代码文件版本信息
                    if (iMode == 0)
                    {
                        // Version directives are added only in build mode and are prepended, so
                        // they come before the template's code. The icon is taken from
                        // `app_gui.ico` in `OptPath`, and the version fields are fixed strings.
                        string header = "\r\n// 修改生成文件的版本信息\r\n";
                        header += "#BUNDLE Type Gui\r\n";
                        header += "#BUNDLE Icon \"" + G.OptPath + "app_gui.ico\"\r\n";
                        header += "#BUNDLE Name \"" + "LzBot" + "\"\r\n";
                        header += "#BUNDLE Version \"Comments\", \"LzRPA 2019\"\r\n";
                        header += "#BUNDLE Version \"CompanyName\", \"GuangXi ZalleLor Technology Co. Ltd\"\r\n";
                        header += "#BUNDLE Version \"FileDescription\", \"Power By LzRPA\"\r\n";
                        header += "#BUNDLE Version \"LegalCopyright\", \"Copyright 2019 All right reserved\"\r\n";
                        header += "#BUNDLE Version \"LegalTrademarks\", \"rensalin\"\r\n";
                        header += "#BUNDLE Version \"ProductName\", \"lzrpa\"\r\n";
                        header += "#BUNDLE Version \"ProductVersion\", \"1.0.0.0\"\r\n";
                        header += "#BUNDLE Version \"FileVersion\", \"1.0.0.0\"\r\n";
                        header += "#BUNDLE Version \"OriginalFilename\", \"" + "lzbot.exe" + "\"\r\n";
                        header += "#SCRIPTVERSION 1.0.0.0\r\n\r\n";
                        bootcode = header + bootcode;
                    }

                    // 添加代码主文件
                    bootcode += "\r\n// 引入代码主文件\r\n";
                    // The boot script pulls in the user code by the absolute, quoted path of the
                    // main file, so both files must stay where they are written.
                    bootcode += "#include Once \"" + mainfile + "\"\r\n";

                    // The boot file gets template plus include, and the main file gets the
                    // editor's current text, including unsaved changes.
                    G.WriteFile(bootfile, bootcode);
                    G.WriteFile(mainfile, Edit.Window.Edit.Text);
                }
            }
            else
            {
                // --------------------------------------------------------------------------
                // 使用工程方式编译，定义目录结构 
                // \Proj		工程目录 
                // \Proj\setup		编译文件目录 
                // --------------------------------------------------------------------------
                EditProject proj = Edit.Project;

                // For a project build the scripts go to the temp folder. Run and debug keep their
                // test scripts inside the project's app folder.
                if (iMode == 0)
                {
                    // 以产生的临时文件作为源文件编译
                    bootfile = G.TempPath + "boot.tbasic";
                    mainfile = G.TempPath + "main.tbasic";
                }
                else
                {
                    // 以工程下的临时文件作为源文件编译 
                    bootfile = proj.ProjPath + proj.Project_AppPath + @"\lzbot_test_boot.tbasic";
                    mainfile = proj.ProjPath + proj.Project_AppPath + @"\lzbot_test_main.tbasic";
                }
                // Paths are plain concatenations. With `ProjPath` `D:\p\` and `Project_AppPath`
                // `app`, the output is `D:\p\app\` plus `Build_File`, so `ProjPath` must end with
                // a separator.
                buildfile = proj.ProjPath + proj.Project_AppPath + @"\" + proj.Build_File;

                // 检查目录结构，如果无目录则创建
                if (!Directory.Exists(proj.ProjPath + proj.Project_AppPath))
                {
                    // The app folder must exist before test scripts are written there or
                    // dependency files are copied into it.
                    Directory.CreateDirectory(proj.ProjPath + proj.Project_AppPath);
                }

                // 读取启动代码
                string bootcode = File.ReadAllText(tplfile, Encoding.Default);

                // 添加扩展引用代码
                bootcode += "\r\n// 引入扩展库依赖代码\r\n";
                // Each listed library must have a `setup.json` in its folder under `PlugPath`.
                // Libraries are processed in list order, so their code is appended in that order.
                foreach (string libname in proj.Librarys)
                {
                    string setupfile = G.PlugPath + libname + @"\setup.json";
                    if (File.Exists(setupfile))
                    {
                        JObject jo = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(setupfile));
                        // `RelyCode` is optional: a missing key or a JSON null skips it. When
                        // present, it names a file relative to the library folder whose text is
                        // appended to the boot code.
                        if (jo["RelyCode"] != null && jo["RelyCode"].Type != JTokenType.Null)
                        {
                            string fname = G.PlugPath + libname + @"\" + jo["RelyCode"].ToString();
                            if (File.Exists(fname))
                            {
                                bootcode += File.ReadAllText(fname, Encoding.Default) + "\r\n\r\n\r\n";
                            }
                            else
                            {
                                MessageBox.Show("没有找到扩展库 [" + libname + "] 对应的启动代码文件，请确认扩展库已经正确安装。", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Aborting here happens before the boot and main files are
                                // written. Dependency files copied for earlier libraries remain in
                                // the app folder.
                                return false;
                            }
                        }
                        // `RelyFile` lists paths relative to the library folder. Each is copied
                        // into the app folder under the same relative path.
                        if (jo["RelyFile"] != null && jo["RelyFile"].Type != JTokenType.Null)
                        {
                            // Each entry is cast to `JValue`, so the list must hold plain strings.
                            // A nested array or object would fail the cast.
                            foreach (JValue fname in jo["RelyFile"])
                            {
                                string srcfname = G.PlugPath + libname + @"\" + fname.ToString();
                                string destfname = proj.ProjPath + proj.Project_AppPath + @"\" + fname.ToString();

                                // A file is copied only when the destination does not exist yet,
                                // so existing copies are kept as they are on later runs.
                                if (!File.Exists(destfname))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(destfname));
                                        File.Copy(srcfname, destfname, true);
                                    }
                                    catch
                                    {
                                        // A copy failure only shows a message. The loop continues
                                        // and the method can still return true.
                                        MessageBox.Show("依赖文件 [" + destfname + "] 无法复制，请确认 LzRPA 拥有相应的操作权限。", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("没有找到扩展库 [" + libname + "] 对应的配置文件，请确认扩展库已经正确安装。", "LzRPA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // 添加代码文件版本信息
                if (iMode == 0)
                {
                    projname = proj.Build_ProcessName;
                    string fileversion = proj.Build_FileVersion1 + "." + proj.Build_FileVersion2 + "." + proj.Build_FileVersion3 + "." + proj.Build_FileVersion4;
                    string code = "\r\n// 修改生成文件的版本信息\r\n";
                    code += "#BUNDLE Type Gui\r\n";
                    code += "#BUNDLE Icon \"" + proj.ProjPath + proj.Build_Icon + "\"\r\n";
                    code += "#BUNDLE Name \"" + proj.Build_ProcessName + "\"\r\n";
                    code += "#BUNDLE Version \"FileDescription\", \"" + proj.Build_FileDescription + "\"\r\n";
                    code += "#BUNDLE Version \"ProductName\", \"" + proj.Build_ProductName + "\"\r\n";
                    // `ProductVersion` is either the joined file version or the separately entered
                    // `Build_ProductVersion`, depending on `Build_UseFileVersion`.
                    if (proj.Build_UseFileVersion)
                    {
                        code += "#BUNDLE Version \"ProductVersion\", \"" + fileversion + "\"\r\n";
                    }
                    else
                    {
                        code += "#BUNDLE Version \"ProductVersion\", \"" + proj.Build_ProductVersion + "\"\r\n";
                    }

                    code += "#BUNDLE Version \"LegalCopyright\", \"" + proj.Build_LegalCopyright + "\"\r\n";
                    code += "#BUNDLE Version \"LegalTrademarks\", \"" + proj.Build_LegalTrademarks + "\"\r\n";
                    code += "#BUNDLE Version \"OriginalFilename\", \"" + proj.Build_OriginalFilename + "\"\r\n";
                    code += "#BUNDLE Version \"CompanyName\", \"" + proj.Build_CompanyName + "\"\r\n";
                    code += "#BUNDLE Version \"Comments\", \"" + proj.Build_Comments + "\"\r\n";
                    code += "#BUNDLE Version \"FileVersion\", \"" + fileversion + "\"\r\n";
                    // The header is prepended after the library code was appended. The final boot
                    // order is version header, template, library code, project boot code, then the
                    // include.
                    bootcode = code + bootcode;
                }

                // 添加启动代码
                bootcode += "\r\n// 引入 BootCode 代码段\r\n";
                // The project's own `BootCode` comes after all library code, so it can use what
                // the libraries define.
                bootcode += proj.BootCode + "\r\n\r\n\r\n";

                // 添加代码主文件
                bootcode += "\r\n// 引入代码主文件\r\n";
                bootcode += "#include Once \"" + mainfile + "\"\r\n";

                // The boot file is written before the main file is assembled. A failure while
                // reading project files leaves a new boot file with an old main file.
                G.WriteFile(bootfile, bootcode);

                // 添加工程内的代码文件
                String maincode = "";
                // All project files go into one main script in `proj.Files` order, separated by
                // blank lines, so an order change in the list changes the generated code order.
                foreach (EditItem fe in proj.Files)
                {
                    // A file without an open window is read from disk with `Encoding.Default`,
                    // while an open tab contributes its current editor text, saved or not.
                    if (fe.Window == null)
                    {
                        // 关闭的TAB不能通过代码编辑器读取了，需要直接读取文件 
                        maincode += File.ReadAllText(fe.FilePath, Encoding.Default) + "\r\n\r\n\r\n";
                    }
                    else
                    {
                        maincode += fe.Window.Edit.Text + "\r\n\r\n\r\n";
                    }
                }

                G.WriteFile(mainfile, maincode);

                // 编译完成后，根据模式增加文件版本号
                if (proj.Build_FileVersionAutoAdd == 1 && iMode == 0)
                {
                    proj.Build_FileVersion4 += 1;
                }
                else if (proj.Build_FileVersionAutoAdd == 2)
                {
                    proj.Build_FileVersion4 += 1;
                }
            }

            // 开始编译
            if (iMode == 1)
            {
                // 运行
                if (G.Option_AutoClearTracePrint)
                {
                    // When the option is set, the log panel's text is cleared before each run so
                    // output from earlier runs does not mix in.
                    G.Win_Log.TextLog.Text = "";
                }
                // `Runner.exe` receives three quoted arguments: the engine exe, the boot script
                // and the main script, for example `"C:\bin\thinBasic.exe" "C:\tmp\boot.tbasic"
                // "C:\tmp\main.tbasic"`.
                Process.Start(G.BinPath + @"Runner.exe", "\"" + G.BinPath + @"thinBasic.exe" + "\" \"" +
                    bootfile + "\" \"" + mainfile + "\"");
            }
            else if (iMode == 2)
            {
                // 调试运行
                if (G.Option_AutoClearTracePrint)
                {
                    G.Win_Log.TextLog.Text = "";
                }
                // Debug-run passes exactly the same three arguments as run, only to `Debug.exe`.
                Process.Start(G.BinPath + @"Debug.exe", "\"" + G.BinPath + @"thinBasic.exe" + "\" \"" +
                    bootfile + "\" \"" + mainfile + "\"");
            }
            else
            {
                // 生成 EXE文件
                Process.Start(G.BinPath + @"build.exe", "\"" + G.ExePath + "\" \"thinBasic.exe\" \"" + projname + "\" \"" + buildfile + "\"");
            }

            // The log panel is shown after the process starts in every mode. The method does not
            // wait for the process.
            G.Win_Log.Show();

            return true;
        }

        private void Menu_Quit_Click(object sender, EventArgs e)
        {
            // `Close` raises `FormClosing`, so quitting from the menu goes through the same save
            // prompts as closing the window.
            base.Close();
        }

        private void Menu_About_Click(object sender, EventArgs e)
        {
            // Shows `G.Language_AboutText`, which `MainWindow_Load` sets only when the language
            // file has `AboutLzRPA`.
            MessageBox.Show(G.Language_AboutText, "LzRPA");
        }

        /// <summary>
        /// 打开ThinBasic帮助文档
        /// </summary>
        private void Menu_Help_ThinBasic_Click(object sender, EventArgs e)
        {
            // The help file is opened through the shell, so it opens with whatever program is
            // associated with `.chm` files.
            Process.Start(G.HelpPath + @"thinBasic.chm");
        }


        /// <summary>
        /// 打开界面编辑器
        /// </summary>
        private void Menu_Tool_Designer_Click(object sender, EventArgs e)
        {
            // Shared by the Tools menu item and `TB_Designer`. The file is checked first, so a
            // missing designer gives a message rather than an exception from `Process.Start`.
            string fn = G.ToolPath + @"VisualDesigner\thinVisualDesigner.exe";
            if (File.Exists(fn))
            {
                Process.Start(fn);
            }
            else
            {
                MessageBox.Show("找不到文件 : " + fn);
            }
        }

        /// <summary>
        /// 打开文件类型关联工具
        /// </summary>
        private void Menu_Tool_FileAssoc_Click(object sender, EventArgs e)
        {
            // The association tool lives in `BinPath`, unlike the designer and the viewer, which
            // live under `ToolPath`.
            string fn = G.BinPath + @"FileAssociation.exe";
            if (File.Exists(fn))
            {
                Process.Start(fn);
            }
            else
            {
                MessageBox.Show("找不到文件 : " + fn);
            }
        }

        /// <summary>
        /// 打开 DbgView 调试输出查看器
        /// </summary>
        private void Menu_Tool_DbgView_Click(object sender, EventArgs e)
        {
            // Same check-then-start pattern as the designer, for `Dbgview.exe` under `ToolPath`.
            string fn = G.ToolPath + @"Dbgview.exe";
            if (File.Exists(fn))
            {
                Process.Start(fn);
            }
            else
            {
                MessageBox.Show("找不到文件 : " + fn);
            }
        }

        /// <summary>
        /// 放大文字
        /// </summary>
        private void Menu_ZoomIn_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Zoom steps go through the editor's own `ZoomIn` and `ZoomOut`, so each click
                // changes the zoom of the active editor only.
                G.ActiveEdit.Window.Edit.ZoomIn();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 缩小文字
        /// </summary>
        private void Menu_ZoomOut_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.ZoomOut();
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        /// <summary>
        /// 恢复到100％大小
        /// </summary>
        private void Menu_Zoom100_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // The menu labels this as restoring 100%, so a `Zoom` of 0 is taken as the
                // unscaled level.
                G.ActiveEdit.Window.Edit.Zoom = 0;
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        private void Menu_Indent_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Indent works by focusing the editor and sending a Tab keystroke, so the editor's
                // own Tab handling indents the selection. Focus must come first because `SendKeys`
                // goes to the focused control.
                G.ActiveEdit.Window.Edit.Focus();
                SendKeys.Send("{TAB}");
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        private void Menu_Outdent_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                G.ActiveEdit.Window.Edit.Focus();
                // In `SendKeys` syntax `+` means Shift, so this sends Shift+Tab for outdent.
                SendKeys.Send("+{TAB}");
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        private void Menu_Upper_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // The selection bounds are saved before replacing and restored afterwards, so the
                // converted text stays selected. An empty selection replaces nothing.
                int selst = G.ActiveEdit.Window.Edit.SelectionStart;
                int selen = G.ActiveEdit.Window.Edit.SelectionEnd;
                G.ActiveEdit.Window.Edit.ReplaceSelection(G.ActiveEdit.Window.Edit.SelectedText.ToUpper());
                G.ActiveEdit.Window.Edit.SetSelection(selst, selen);
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }

        private void Menu_Lower_Click(object sender, EventArgs e)
        {
            if (G.ActiveEdit != null)
            {
                // Lower-casing uses the same save, replace and restore steps as upper-casing.
                int selst = G.ActiveEdit.Window.Edit.SelectionStart;
                int selen = G.ActiveEdit.Window.Edit.SelectionEnd;
                G.ActiveEdit.Window.Edit.ReplaceSelection(G.ActiveEdit.Window.Edit.SelectedText.ToLower());
                G.ActiveEdit.Window.Edit.SetSelection(selst, selen);
            }
            else
            {
                MessageBox.Show("没有活动的编辑器。");
            }
        }


        private void Menu_Win_View_Click(object sender, EventArgs e)
        {
            // Runs when the View menu is clicked, before its drop-down is used. Each check mark is
            // refreshed from the panel's `IsHidden`, so a checked item means that window is
            // visible.
            this.Menu_Win_Home.Checked = (!G.Win_Home.IsHidden);
            this.Menu_Win_Help.Checked = (!G.Win_Help.IsHidden);
            this.Menu_Win_Cmds.Checked = (!G.Win_CommandList.IsHidden);
            this.Menu_Win_Log.Checked = (!G.Win_Log.IsHidden);
            this.Menu_Win_Proj.Checked = (!G.Win_Project.IsHidden);
        }

        private void Menu_Win_Home_Click(object sender, EventArgs e)
        {
            // Acts on the check state set by `Menu_Win_View_Click`: a checked item hides its
            // window, and an unchecked one shows it docked in `MainDock`.
            if (this.Menu_Win_Home.Checked) G.Win_Home.Hide(); else G.Win_Home.Show(MainDock);
        }

        private void Menu_Win_Cmds_Click(object sender, EventArgs e)
        {
            if (this.Menu_Win_Cmds.Checked) G.Win_CommandList.Hide(); else G.Win_CommandList.Show(MainDock);
        }

        private void Menu_Win_Help_Click(object sender, EventArgs e)
        {
            if (this.Menu_Win_Help.Checked) G.Win_Help.Hide(); else G.Win_Help.Show(MainDock);
        }

        private void Menu_Win_Log_Click(object sender, EventArgs e)
        {
            if (this.Menu_Win_Log.Checked) G.Win_Log.Hide(); else G.Win_Log.Show(MainDock);
        }

        private void Menu_Win_Proj_Click(object sender, EventArgs e)
        {
            if (this.Menu_Win_Proj.Checked) G.Win_Project.Hide(); else G.Win_Project.Show(MainDock);
        }

        private void TB_Home_Click(object sender, EventArgs e)
        {
            // Shows the home page again in `MainDock` when it exists in `G`. If it is already
            // open, `Show` just brings it forward.
            if (G.Win_Home != null)
            {
               G.Win_Home.Show(MainDock);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-owned components, including `ThemeTools`, before the base form
            // cleans up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every strip item and wires its handlers. Menu items and toolbar buttons often
        /// share one handler. Shortcut keys: F5 run, Ctrl+F5 debug, Ctrl+Shift+F5 build, Ctrl+S
        /// save, Ctrl+W close, Ctrl+F quick find, Ctrl+Shift+F find, Ctrl+H replace, Ctrl+U and
        /// Ctrl+Shift+U case, F1 help. Undo, Redo, Paste, Delete, Select All and the indent items
        /// only show a shortcut string, so those keys are not bound by the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_NewProj = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_NewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_SaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_SaveAsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_SaveAllFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_CloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_CloseAllFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Indent = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Outdent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_QuickFind = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Replace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Upper = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Lower = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Win_View = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Win_Home = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Win_Cmds = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Win_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Win_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Win_Proj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_ZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Zoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Run = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_RunScript = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DebugRunScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_BuildScript = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Tool_Designer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Tool_FileAssoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Tool_DbgView = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_ThinBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MainTool = new System.Windows.Forms.ToolStrip();
            this.TB_Home = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_NewProject = new System.Windows.Forms.ToolStripButton();
            this.TB_NewFile = new System.Windows.Forms.ToolStripButton();
            this.TB_OpenFile = new System.Windows.Forms.ToolStripButton();
            this.TB_SaveFile = new System.Windows.Forms.ToolStripButton();
            this.TB_SaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Cut = new System.Windows.Forms.ToolStripButton();
            this.TB_Copy = new System.Windows.Forms.ToolStripButton();
            this.TB_Paste = new System.Windows.Forms.ToolStripButton();
            this.TB_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Undo = new System.Windows.Forms.ToolStripButton();
            this.TB_Redo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Find = new System.Windows.Forms.ToolStripButton();
            this.TB_Replace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Flag = new System.Windows.Forms.ToolStripButton();
            this.TB_FlagBack = new System.Windows.Forms.ToolStripButton();
            this.TB_FlagNext = new System.Windows.Forms.ToolStripButton();
            this.TB_UnFlag = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_AddIndent = new System.Windows.Forms.ToolStripButton();
            this.TB_SubIndent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_SetComment = new System.Windows.Forms.ToolStripButton();
            this.TB_DelComment = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Designer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_BuildScript = new System.Windows.Forms.ToolStripButton();
            this.TB_RunScript = new System.Windows.Forms.ToolStripButton();
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.StatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainDock = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.ThemeLight = new WeifenLuo.WinFormsUI.Docking.VS2015LightTheme();
            this.ThemeDark = new WeifenLuo.WinFormsUI.Docking.VS2015DarkTheme();
            this.ThemeBlue = new WeifenLuo.WinFormsUI.Docking.VS2015BlueTheme();
            this.ThemeTools = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.MainMenu.SuspendLayout();
            this.MainTool.SuspendLayout();
            this.MainStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File,
            this.Menu_Edit,
            this.Menu_Win_View,
            this.Menu_Run,
            this.Menu_Tool,
            this.Menu_Help});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1203, 25);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // Menu_File
            // 
            this.Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_NewProj,
            this.Menu_NewFile,
            this.toolStripMenuItem1,
            this.Menu_OpenFile,
            this.toolStripMenuItem2,
            this.Menu_SaveFile,
            this.Menu_SaveAsFile,
            this.Menu_SaveAllFile,
            this.toolStripMenuItem4,
            this.Menu_CloseFile,
            this.Menu_CloseAllFile,
            this.toolStripMenuItem3,
            this.Menu_Quit});
            this.Menu_File.Name = "Menu_File";
            this.Menu_File.Size = new System.Drawing.Size(70, 21);
            this.Menu_File.Text = " 文件 (&F) ";
            // 
            // Menu_NewProj
            // 
            this.Menu_NewProj.Name = "Menu_NewProj";
            this.Menu_NewProj.Size = new System.Drawing.Size(169, 22);
            this.Menu_NewProj.Text = "新建工程 (&P)";
            this.Menu_NewProj.Click += new System.EventHandler(this.TB_NewProject_Click);
            // 
            // Menu_NewFile
            // 
            this.Menu_NewFile.Name = "Menu_NewFile";
            this.Menu_NewFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_NewFile.Text = "新建文件 (&N)";
            this.Menu_NewFile.Click += new System.EventHandler(this.TB_NewFile_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(166, 6);
            // 
            // Menu_OpenFile
            // 
            this.Menu_OpenFile.Name = "Menu_OpenFile";
            this.Menu_OpenFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_OpenFile.Text = "打开 (&O)";
            this.Menu_OpenFile.Click += new System.EventHandler(this.TB_OpenFile_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 6);
            // 
            // Menu_SaveFile
            // 
            this.Menu_SaveFile.Name = "Menu_SaveFile";
            this.Menu_SaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.Menu_SaveFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_SaveFile.Text = "保存 (&S)";
            this.Menu_SaveFile.Click += new System.EventHandler(this.TB_SaveFile_Click);
            // 
            // Menu_SaveAsFile
            // 
            this.Menu_SaveAsFile.Name = "Menu_SaveAsFile";
            this.Menu_SaveAsFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_SaveAsFile.Text = "另存为 (&A)";
            this.Menu_SaveAsFile.Click += new System.EventHandler(this.TB_SaveAsFile_Click);
            // 
            // Menu_SaveAllFile
            // 
            this.Menu_SaveAllFile.Name = "Menu_SaveAllFile";
            this.Menu_SaveAllFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_SaveAllFile.Text = "全部保存 (&L)";
            this.Menu_SaveAllFile.Click += new System.EventHandler(this.TB_SaveAll_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(166, 6);
            // 
            // Menu_CloseFile
            // 
            this.Menu_CloseFile.Name = "Menu_CloseFile";
            this.Menu_CloseFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.Menu_CloseFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_CloseFile.Text = "关闭 (&C)";
            this.Menu_CloseFile.Click += new System.EventHandler(this.TB_Close_Click);
            // 
            // Menu_CloseAllFile
            // 
            this.Menu_CloseAllFile.Name = "Menu_CloseAllFile";
            this.Menu_CloseAllFile.Size = new System.Drawing.Size(169, 22);
            this.Menu_CloseAllFile.Text = "全部关闭 (&E)";
            this.Menu_CloseAllFile.Click += new System.EventHandler(this.TB_CloseAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(166, 6);
            // 
            // Menu_Quit
            // 
            this.Menu_Quit.Name = "Menu_Quit";
            this.Menu_Quit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.Menu_Quit.Size = new System.Drawing.Size(169, 22);
            this.Menu_Quit.Text = "退出 (&X)";
            this.Menu_Quit.Click += new System.EventHandler(this.Menu_Quit_Click);
            // 
            // Menu_Edit
            // 
            this.Menu_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Undo,
            this.Menu_Redo,
            this.toolStripMenuItem5,
            this.Menu_Cut,
            this.Menu_Copy,
            this.Menu_Paste,
            this.Menu_Delete,
            this.toolStripMenuItem6,
            this.Menu_SelectAll,
            this.toolStripMenuItem7,
            this.Menu_Indent,
            this.Menu_Outdent,
            this.toolStripMenuItem10,
            this.Menu_QuickFind,
            this.Menu_Find,
            this.Menu_Replace,
            this.toolStripMenuItem11,
            this.Menu_Upper,
            this.Menu_Lower});
            this.Menu_Edit.Name = "Menu_Edit";
            this.Menu_Edit.Size = new System.Drawing.Size(71, 21);
            this.Menu_Edit.Text = " 编辑 (&E) ";
            // 
            // Menu_Undo
            // 
            this.Menu_Undo.Name = "Menu_Undo";
            this.Menu_Undo.ShortcutKeyDisplayString = "Ctrl+Z";
            this.Menu_Undo.Size = new System.Drawing.Size(216, 22);
            this.Menu_Undo.Text = "撤销 (&U)";
            this.Menu_Undo.Click += new System.EventHandler(this.TB_Undo_Click);
            // 
            // Menu_Redo
            // 
            this.Menu_Redo.Name = "Menu_Redo";
            this.Menu_Redo.ShortcutKeyDisplayString = "Ctrl+Y";
            this.Menu_Redo.Size = new System.Drawing.Size(216, 22);
            this.Menu_Redo.Text = "重做 (&R)";
            this.Menu_Redo.Click += new System.EventHandler(this.TB_Redo_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(213, 6);
            // 
            // Menu_Cut
            // 
            this.Menu_Cut.Name = "Menu_Cut";
            this.Menu_Cut.ShortcutKeyDisplayString = "";
            this.Menu_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.Menu_Cut.Size = new System.Drawing.Size(216, 22);
            this.Menu_Cut.Text = "剪切 (&T)";
            this.Menu_Cut.Click += new System.EventHandler(this.TB_Cut_Click);
            // 
            // Menu_Copy
            // 
            this.Menu_Copy.Name = "Menu_Copy";
            this.Menu_Copy.ShortcutKeyDisplayString = "";
            this.Menu_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.Menu_Copy.Size = new System.Drawing.Size(216, 22);
            this.Menu_Copy.Text = "复制 (&C)";
            this.Menu_Copy.Click += new System.EventHandler(this.TB_Copy_Click);
            // 
            // Menu_Paste
            // 
            this.Menu_Paste.Name = "Menu_Paste";
            this.Menu_Paste.ShortcutKeyDisplayString = "Ctrl+V";
            this.Menu_Paste.Size = new System.Drawing.Size(216, 22);
            this.Menu_Paste.Text = "粘贴 (&P)";
            this.Menu_Paste.Click += new System.EventHandler(this.TB_Paste_Click);
            // 
            // Menu_Delete
            // 
            this.Menu_Delete.Name = "Menu_Delete";
            this.Menu_Delete.ShortcutKeyDisplayString = "Delete";
            this.Menu_Delete.Size = new System.Drawing.Size(216, 22);
            this.Menu_Delete.Text = "删除 (&D)";
            this.Menu_Delete.Click += new System.EventHandler(this.TB_Delete_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 6);
            // 
            // Menu_SelectAll
            // 
            this.Menu_SelectAll.Name = "Menu_SelectAll";
            this.Menu_SelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.Menu_SelectAll.Size = new System.Drawing.Size(216, 22);
            this.Menu_SelectAll.Text = "全选 (&A)";
            this.Menu_SelectAll.Click += new System.EventHandler(this.TB_SelectAll_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(213, 6);
            // 
            // Menu_Indent
            // 
            this.Menu_Indent.Name = "Menu_Indent";
            this.Menu_Indent.ShortcutKeyDisplayString = "Tab";
            this.Menu_Indent.Size = new System.Drawing.Size(216, 22);
            this.Menu_Indent.Text = "增加缩进";
            this.Menu_Indent.Click += new System.EventHandler(this.Menu_Indent_Click);
            // 
            // Menu_Outdent
            // 
            this.Menu_Outdent.Name = "Menu_Outdent";
            this.Menu_Outdent.ShortcutKeyDisplayString = "Shift+Tab";
            this.Menu_Outdent.Size = new System.Drawing.Size(216, 22);
            this.Menu_Outdent.Text = "减小缩进";
            this.Menu_Outdent.Click += new System.EventHandler(this.Menu_Outdent_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(213, 6);
            // 
            // Menu_QuickFind
            // 
            this.Menu_QuickFind.Name = "Menu_QuickFind";
            this.Menu_QuickFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.Menu_QuickFind.Size = new System.Drawing.Size(216, 22);
            this.Menu_QuickFind.Text = "快速查找";
            this.Menu_QuickFind.Click += new System.EventHandler(this.Menu_QuickFind_Click);
            // 
            // Menu_Find
            // 
            this.Menu_Find.Name = "Menu_Find";
            this.Menu_Find.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.F)));
            this.Menu_Find.Size = new System.Drawing.Size(216, 22);
            this.Menu_Find.Text = "查找 (&F)";
            this.Menu_Find.Click += new System.EventHandler(this.TB_Find_Click);
            // 
            // Menu_Replace
            // 
            this.Menu_Replace.Name = "Menu_Replace";
            this.Menu_Replace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.Menu_Replace.Size = new System.Drawing.Size(216, 22);
            this.Menu_Replace.Text = "替换 (&R)";
            this.Menu_Replace.Click += new System.EventHandler(this.TB_Replace_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(213, 6);
            // 
            // Menu_Upper
            // 
            this.Menu_Upper.Name = "Menu_Upper";
            this.Menu_Upper.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.Menu_Upper.Size = new System.Drawing.Size(216, 22);
            this.Menu_Upper.Text = "转换为大写";
            this.Menu_Upper.Click += new System.EventHandler(this.Menu_Upper_Click);
            // 
            // Menu_Lower
            // 
            this.Menu_Lower.Name = "Menu_Lower";
            this.Menu_Lower.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.U)));
            this.Menu_Lower.Size = new System.Drawing.Size(216, 22);
            this.Menu_Lower.Text = "转换为小写";
            this.Menu_Lower.Click += new System.EventHandler(this.Menu_Lower_Click);
            // 
            // Menu_Win_View
            // 
            this.Menu_Win_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Win_Home,
            this.toolStripMenuItem14,
            this.Menu_Win_Cmds,
            this.Menu_Win_Help,
            this.Menu_Win_Log,
            this.Menu_Win_Proj,
            this.toolStripMenuItem12,
            this.Menu_ZoomIn,
            this.Menu_ZoomOut,
            this.Menu_Zoom100});
            this.Menu_Win_View.Name = "Menu_Win_View";
            this.Menu_Win_View.Size = new System.Drawing.Size(72, 21);
            this.Menu_Win_View.Text = " 视图 (&V) ";
            this.Menu_Win_View.Click += new System.EventHandler(this.Menu_Win_View_Click);
            // 
            // Menu_Win_Home
            // 
            this.Menu_Win_Home.Name = "Menu_Win_Home";
            this.Menu_Win_Home.Size = new System.Drawing.Size(152, 22);
            this.Menu_Win_Home.Text = "打开主页 (&M)";
            this.Menu_Win_Home.Click += new System.EventHandler(this.Menu_Win_Home_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(149, 6);
            // 
            // Menu_Win_Cmds
            // 
            this.Menu_Win_Cmds.Name = "Menu_Win_Cmds";
            this.Menu_Win_Cmds.Size = new System.Drawing.Size(152, 22);
            this.Menu_Win_Cmds.Text = "功能列表 (&C)";
            this.Menu_Win_Cmds.Click += new System.EventHandler(this.Menu_Win_Cmds_Click);
            // 
            // Menu_Win_Help
            // 
            this.Menu_Win_Help.Name = "Menu_Win_Help";
            this.Menu_Win_Help.Size = new System.Drawing.Size(152, 22);
            this.Menu_Win_Help.Text = "集成帮助 (H)";
            this.Menu_Win_Help.Click += new System.EventHandler(this.Menu_Win_Help_Click);
            // 
            // Menu_Win_Log
            // 
            this.Menu_Win_Log.Name = "Menu_Win_Log";
            this.Menu_Win_Log.Size = new System.Drawing.Size(152, 22);
            this.Menu_Win_Log.Text = "调试输出 (&L)";
            this.Menu_Win_Log.Click += new System.EventHandler(this.Menu_Win_Log_Click);
            // 
            // Menu_Win_Proj
            // 
            this.Menu_Win_Proj.Name = "Menu_Win_Proj";
            this.Menu_Win_Proj.Size = new System.Drawing.Size(152, 22);
            this.Menu_Win_Proj.Text = "工作空间 (&P)";
            this.Menu_Win_Proj.Click += new System.EventHandler(this.Menu_Win_Proj_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(149, 6);
            // 
            // Menu_ZoomIn
            // 
            this.Menu_ZoomIn.Name = "Menu_ZoomIn";
            this.Menu_ZoomIn.Size = new System.Drawing.Size(152, 22);
            this.Menu_ZoomIn.Text = "放大 (&I)";
            this.Menu_ZoomIn.Click += new System.EventHandler(this.Menu_ZoomIn_Click);
            // 
            // Menu_ZoomOut
            // 
            this.Menu_ZoomOut.Name = "Menu_ZoomOut";
            this.Menu_ZoomOut.Size = new System.Drawing.Size(152, 22);
            this.Menu_ZoomOut.Text = "缩小 (&O)";
            this.Menu_ZoomOut.Click += new System.EventHandler(this.Menu_ZoomOut_Click);
            // 
            // Menu_Zoom100
            // 
            this.Menu_Zoom100.Name = "Menu_Zoom100";
            this.Menu_Zoom100.Size = new System.Drawing.Size(152, 22);
            this.Menu_Zoom100.Text = "恢复到100%";
            this.Menu_Zoom100.Click += new System.EventHandler(this.Menu_Zoom100_Click);
            // 
            // Menu_Run
            // 
            this.Menu_Run.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_RunScript,
            this.Menu_DebugRunScript,
            this.toolStripMenuItem9,
            this.Menu_BuildScript});
            this.Menu_Run.Name = "Menu_Run";
            this.Menu_Run.Size = new System.Drawing.Size(68, 21);
            this.Menu_Run.Text = "运行 (&R) ";
            // 
            // Menu_RunScript
            // 
            this.Menu_RunScript.Name = "Menu_RunScript";
            this.Menu_RunScript.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.Menu_RunScript.Size = new System.Drawing.Size(264, 22);
            this.Menu_RunScript.Text = "运行 (&R)";
            this.Menu_RunScript.Click += new System.EventHandler(this.TB_RunScript_Click);
            // 
            // Menu_DebugRunScript
            // 
            this.Menu_DebugRunScript.Name = "Menu_DebugRunScript";
            this.Menu_DebugRunScript.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.Menu_DebugRunScript.Size = new System.Drawing.Size(264, 22);
            this.Menu_DebugRunScript.Text = "调试运行 (&D)";
            this.Menu_DebugRunScript.Click += new System.EventHandler(this.TB_DebugRunScript_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(261, 6);
            // 
            // Menu_BuildScript
            // 
            this.Menu_BuildScript.Name = "Menu_BuildScript";
            this.Menu_BuildScript.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.F5)));
            this.Menu_BuildScript.Size = new System.Drawing.Size(264, 22);
            this.Menu_BuildScript.Text = "生成可执行文件 (&B)";
            this.Menu_BuildScript.Click += new System.EventHandler(this.TB_BuildScript_Click);
            // 
            // Menu_Tool
            // 
            this.Menu_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Tool_Designer,
            this.toolStripMenuItem13,
            this.Menu_Tool_FileAssoc,
            this.toolStripMenuItem15,
            this.Menu_Tool_DbgView});
            this.Menu_Tool.Name = "Menu_Tool";
            this.Menu_Tool.Size = new System.Drawing.Size(71, 21);
            this.Menu_Tool.Text = " 工具 (&T) ";
            // 
            // Menu_Tool_Designer
            // 
            this.Menu_Tool_Designer.Name = "Menu_Tool_Designer";
            this.Menu_Tool_Designer.Size = new System.Drawing.Size(192, 22);
            this.Menu_Tool_Designer.Text = "界面编辑器 (&D)";
            this.Menu_Tool_Designer.Click += new System.EventHandler(this.Menu_Tool_Designer_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(189, 6);
            // 
            // Menu_Tool_FileAssoc
            // 
            this.Menu_Tool_FileAssoc.Name = "Menu_Tool_FileAssoc";
            this.Menu_Tool_FileAssoc.Size = new System.Drawing.Size(192, 22);
            this.Menu_Tool_FileAssoc.Text = "创建文件类型关联 (&A)";
            this.Menu_Tool_FileAssoc.Click += new System.EventHandler(this.Menu_Tool_FileAssoc_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(189, 6);
            // 
            // Menu_Tool_DbgView
            // 
            this.Menu_Tool_DbgView.Name = "Menu_Tool_DbgView";
            this.Menu_Tool_DbgView.Size = new System.Drawing.Size(192, 22);
            this.Menu_Tool_DbgView.Text = "DbgView";
            this.Menu_Tool_DbgView.Click += new System.EventHandler(this.Menu_Tool_DbgView_Click);
            // 
            // Menu_Help
            // 
            this.Menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Help_ThinBasic,
            this.toolStripMenuItem8,
            this.Menu_About});
            this.Menu_Help.Name = "Menu_Help";
            this.Menu_Help.Size = new System.Drawing.Size(73, 21);
            this.Menu_Help.Text = " 帮助 (&H) ";
            // 
            // Menu_Help_ThinBasic
            // 
            this.Menu_Help_ThinBasic.Name = "Menu_Help_ThinBasic";
            this.Menu_Help_ThinBasic.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.Menu_Help_ThinBasic.Size = new System.Drawing.Size(213, 22);
            this.Menu_Help_ThinBasic.Text = "TB语言帮助[英文] (&H)";
            this.Menu_Help_ThinBasic.Click += new System.EventHandler(this.Menu_Help_ThinBasic_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(210, 6);
            // 
            // Menu_About
            // 
            this.Menu_About.Name = "Menu_About";
            this.Menu_About.Size = new System.Drawing.Size(213, 22);
            this.Menu_About.Text = "关于 LzRPA (&A)";
            this.Menu_About.Click += new System.EventHandler(this.Menu_About_Click);
            // 
            // MainTool
            // 
            this.MainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TB_Home,
            this.toolStripSeparator9,
            this.TB_NewProject,
            this.TB_NewFile,
            this.TB_OpenFile,
            this.TB_SaveFile,
            this.TB_SaveAll,
            this.toolStripSeparator1,
            this.TB_Cut,
            this.TB_Copy,
            this.TB_Paste,
            this.TB_Delete,
            this.toolStripSeparator3,
            this.TB_Undo,
            this.TB_Redo,
            this.toolStripSeparator2,
            this.TB_Find,
            this.TB_Replace,
            this.toolStripSeparator4,
            this.TB_Flag,
            this.TB_FlagBack,
            this.TB_FlagNext,
            this.TB_UnFlag,
            this.toolStripSeparator5,
            this.TB_AddIndent,
            this.TB_SubIndent,
            this.toolStripSeparator6,
            this.TB_SetComment,
            this.TB_DelComment,
            this.toolStripSeparator8,
            this.TB_Designer,
            this.toolStripSeparator7,
            this.TB_BuildScript,
            this.TB_RunScript});
            this.MainTool.Location = new System.Drawing.Point(0, 25);
            this.MainTool.Name = "MainTool";
            this.MainTool.Size = new System.Drawing.Size(1203, 25);
            this.MainTool.TabIndex = 1;
            this.MainTool.Text = "toolStrip1";
            // 
            // TB_Home
            // 
            this.TB_Home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Home.Image = ((System.Drawing.Image)(resources.GetObject("TB_Home.Image")));
            this.TB_Home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Home.Name = "TB_Home";
            this.TB_Home.Size = new System.Drawing.Size(23, 22);
            this.TB_Home.ToolTipText = "显示主页";
            this.TB_Home.Click += new System.EventHandler(this.TB_Home_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_NewProject
            // 
            this.TB_NewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_NewProject.Image = ((System.Drawing.Image)(resources.GetObject("TB_NewProject.Image")));
            this.TB_NewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_NewProject.Name = "TB_NewProject";
            this.TB_NewProject.Size = new System.Drawing.Size(23, 22);
            this.TB_NewProject.ToolTipText = "新建工程";
            this.TB_NewProject.Click += new System.EventHandler(this.TB_NewProject_Click);
            // 
            // TB_NewFile
            // 
            this.TB_NewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_NewFile.Image = ((System.Drawing.Image)(resources.GetObject("TB_NewFile.Image")));
            this.TB_NewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_NewFile.Name = "TB_NewFile";
            this.TB_NewFile.Size = new System.Drawing.Size(23, 22);
            this.TB_NewFile.ToolTipText = "新建文件";
            this.TB_NewFile.Click += new System.EventHandler(this.TB_NewFile_Click);
            // 
            // TB_OpenFile
            // 
            this.TB_OpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_OpenFile.Image = ((System.Drawing.Image)(resources.GetObject("TB_OpenFile.Image")));
            this.TB_OpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_OpenFile.Name = "TB_OpenFile";
            this.TB_OpenFile.Size = new System.Drawing.Size(23, 22);
            this.TB_OpenFile.ToolTipText = "打开";
            this.TB_OpenFile.Click += new System.EventHandler(this.TB_OpenFile_Click);
            // 
            // TB_SaveFile
            // 
            this.TB_SaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_SaveFile.Enabled = false;
            this.TB_SaveFile.Image = ((System.Drawing.Image)(resources.GetObject("TB_SaveFile.Image")));
            this.TB_SaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_SaveFile.Name = "TB_SaveFile";
            this.TB_SaveFile.Size = new System.Drawing.Size(23, 22);
            this.TB_SaveFile.ToolTipText = "保存";
            this.TB_SaveFile.Click += new System.EventHandler(this.TB_SaveFile_Click);
            // 
            // TB_SaveAll
            // 
            this.TB_SaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_SaveAll.Image = ((System.Drawing.Image)(resources.GetObject("TB_SaveAll.Image")));
            this.TB_SaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_SaveAll.Name = "TB_SaveAll";
            this.TB_SaveAll.Size = new System.Drawing.Size(23, 22);
            this.TB_SaveAll.ToolTipText = "全部保存";
            this.TB_SaveAll.Click += new System.EventHandler(this.TB_SaveAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_Cut
            // 
            this.TB_Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Cut.Enabled = false;
            this.TB_Cut.Image = ((System.Drawing.Image)(resources.GetObject("TB_Cut.Image")));
            this.TB_Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Cut.Name = "TB_Cut";
            this.TB_Cut.Size = new System.Drawing.Size(23, 22);
            this.TB_Cut.ToolTipText = "剪切";
            this.TB_Cut.Click += new System.EventHandler(this.TB_Cut_Click);
            // 
            // TB_Copy
            // 
            this.TB_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Copy.Enabled = false;
            this.TB_Copy.Image = ((System.Drawing.Image)(resources.GetObject("TB_Copy.Image")));
            this.TB_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Copy.Name = "TB_Copy";
            this.TB_Copy.Size = new System.Drawing.Size(23, 22);
            this.TB_Copy.ToolTipText = "复制";
            this.TB_Copy.Click += new System.EventHandler(this.TB_Copy_Click);
            // 
            // TB_Paste
            // 
            this.TB_Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Paste.Enabled = false;
            this.TB_Paste.Image = ((System.Drawing.Image)(resources.GetObject("TB_Paste.Image")));
            this.TB_Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Paste.Name = "TB_Paste";
            this.TB_Paste.Size = new System.Drawing.Size(23, 22);
            this.TB_Paste.ToolTipText = "粘贴";
            this.TB_Paste.Click += new System.EventHandler(this.TB_Paste_Click);
            // 
            // TB_Delete
            // 
            this.TB_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Delete.Enabled = false;
            this.TB_Delete.Image = ((System.Drawing.Image)(resources.GetObject("TB_Delete.Image")));
            this.TB_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Delete.Name = "TB_Delete";
            this.TB_Delete.Size = new System.Drawing.Size(23, 22);
            this.TB_Delete.ToolTipText = "删除";
            this.TB_Delete.Click += new System.EventHandler(this.TB_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_Undo
            // 
            this.TB_Undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Undo.Enabled = false;
            this.TB_Undo.Image = ((System.Drawing.Image)(resources.GetObject("TB_Undo.Image")));
            this.TB_Undo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Undo.Name = "TB_Undo";
            this.TB_Undo.Size = new System.Drawing.Size(23, 22);
            this.TB_Undo.ToolTipText = "撤销";
            this.TB_Undo.Click += new System.EventHandler(this.TB_Undo_Click);
            // 
            // TB_Redo
            // 
            this.TB_Redo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Redo.Enabled = false;
            this.TB_Redo.Image = ((System.Drawing.Image)(resources.GetObject("TB_Redo.Image")));
            this.TB_Redo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Redo.Name = "TB_Redo";
            this.TB_Redo.Size = new System.Drawing.Size(23, 22);
            this.TB_Redo.ToolTipText = "重做";
            this.TB_Redo.Click += new System.EventHandler(this.TB_Redo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_Find
            // 
            this.TB_Find.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Find.Enabled = false;
            this.TB_Find.Image = ((System.Drawing.Image)(resources.GetObject("TB_Find.Image")));
            this.TB_Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Find.Name = "TB_Find";
            this.TB_Find.Size = new System.Drawing.Size(23, 22);
            this.TB_Find.ToolTipText = "查找";
            this.TB_Find.Click += new System.EventHandler(this.TB_Find_Click);
            // 
            // TB_Replace
            // 
            this.TB_Replace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Replace.Enabled = false;
            this.TB_Replace.Image = ((System.Drawing.Image)(resources.GetObject("TB_Replace.Image")));
            this.TB_Replace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Replace.Name = "TB_Replace";
            this.TB_Replace.Size = new System.Drawing.Size(23, 22);
            this.TB_Replace.ToolTipText = "替换";
            this.TB_Replace.Click += new System.EventHandler(this.TB_Replace_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_Flag
            // 
            this.TB_Flag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Flag.Enabled = false;
            this.TB_Flag.Image = ((System.Drawing.Image)(resources.GetObject("TB_Flag.Image")));
            this.TB_Flag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Flag.Name = "TB_Flag";
            this.TB_Flag.Size = new System.Drawing.Size(23, 22);
            this.TB_Flag.ToolTipText = "添加书签";
            this.TB_Flag.Click += new System.EventHandler(this.TB_Flag_Click);
            // 
            // TB_FlagBack
            // 
            this.TB_FlagBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_FlagBack.Enabled = false;
            this.TB_FlagBack.Image = ((System.Drawing.Image)(resources.GetObject("TB_FlagBack.Image")));
            this.TB_FlagBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_FlagBack.Name = "TB_FlagBack";
            this.TB_FlagBack.Size = new System.Drawing.Size(23, 22);
            this.TB_FlagBack.ToolTipText = "上一个书签";
            this.TB_FlagBack.Click += new System.EventHandler(this.TB_FlagBack_Click);
            // 
            // TB_FlagNext
            // 
            this.TB_FlagNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_FlagNext.Enabled = false;
            this.TB_FlagNext.Image = ((System.Drawing.Image)(resources.GetObject("TB_FlagNext.Image")));
            this.TB_FlagNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_FlagNext.Name = "TB_FlagNext";
            this.TB_FlagNext.Size = new System.Drawing.Size(23, 22);
            this.TB_FlagNext.ToolTipText = "下一个书签";
            this.TB_FlagNext.Click += new System.EventHandler(this.TB_FlagNext_Click);
            // 
            // TB_UnFlag
            // 
            this.TB_UnFlag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_UnFlag.Enabled = false;
            this.TB_UnFlag.Image = ((System.Drawing.Image)(resources.GetObject("TB_UnFlag.Image")));
            this.TB_UnFlag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_UnFlag.Name = "TB_UnFlag";
            this.TB_UnFlag.Size = new System.Drawing.Size(23, 22);
            this.TB_UnFlag.ToolTipText = "删除书签";
            this.TB_UnFlag.Click += new System.EventHandler(this.TB_UnFlag_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_AddIndent
            // 
            this.TB_AddIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_AddIndent.Enabled = false;
            this.TB_AddIndent.Image = ((System.Drawing.Image)(resources.GetObject("TB_AddIndent.Image")));
            this.TB_AddIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_AddIndent.Name = "TB_AddIndent";
            this.TB_AddIndent.Size = new System.Drawing.Size(23, 22);
            this.TB_AddIndent.ToolTipText = "增加缩进";
            this.TB_AddIndent.Click += new System.EventHandler(this.TB_AddIndent_Click);
            // 
            // TB_SubIndent
            // 
            this.TB_SubIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_SubIndent.Enabled = false;
            this.TB_SubIndent.Image = ((System.Drawing.Image)(resources.GetObject("TB_SubIndent.Image")));
            this.TB_SubIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_SubIndent.Name = "TB_SubIndent";
            this.TB_SubIndent.Size = new System.Drawing.Size(23, 22);
            this.TB_SubIndent.ToolTipText = "减少缩进";
            this.TB_SubIndent.Click += new System.EventHandler(this.TB_SubIndent_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_SetComment
            // 
            this.TB_SetComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_SetComment.Enabled = false;
            this.TB_SetComment.Image = ((System.Drawing.Image)(resources.GetObject("TB_SetComment.Image")));
            this.TB_SetComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_SetComment.Name = "TB_SetComment";
            this.TB_SetComment.Size = new System.Drawing.Size(23, 22);
            this.TB_SetComment.ToolTipText = "添加注释";
            this.TB_SetComment.Click += new System.EventHandler(this.TB_SetComment_Click);
            // 
            // TB_DelComment
            // 
            this.TB_DelComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_DelComment.Enabled = false;
            this.TB_DelComment.Image = ((System.Drawing.Image)(resources.GetObject("TB_DelComment.Image")));
            this.TB_DelComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_DelComment.Name = "TB_DelComment";
            this.TB_DelComment.Size = new System.Drawing.Size(23, 22);
            this.TB_DelComment.ToolTipText = "删除注释";
            this.TB_DelComment.Click += new System.EventHandler(this.TB_DelComment_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_Designer
            // 
            this.TB_Designer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Designer.Image = ((System.Drawing.Image)(resources.GetObject("TB_Designer.Image")));
            this.TB_Designer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Designer.Name = "TB_Designer";
            this.TB_Designer.Size = new System.Drawing.Size(23, 22);
            this.TB_Designer.ToolTipText = "界面编辑器";
            this.TB_Designer.Click += new System.EventHandler(this.Menu_Tool_Designer_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // TB_BuildScript
            // 
            this.TB_BuildScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_BuildScript.Image = ((System.Drawing.Image)(resources.GetObject("TB_BuildScript.Image")));
            this.TB_BuildScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_BuildScript.Name = "TB_BuildScript";
            this.TB_BuildScript.Size = new System.Drawing.Size(23, 22);
            this.TB_BuildScript.ToolTipText = "生成 EXE 文件";
            this.TB_BuildScript.Click += new System.EventHandler(this.TB_BuildScript_Click);
            // 
            // TB_RunScript
            // 
            this.TB_RunScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_RunScript.Image = ((System.Drawing.Image)(resources.GetObject("TB_RunScript.Image")));
            this.TB_RunScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_RunScript.Name = "TB_RunScript";
            this.TB_RunScript.Size = new System.Drawing.Size(23, 22);
            this.TB_RunScript.ToolTipText = "运行";
            this.TB_RunScript.Click += new System.EventHandler(this.TB_RunScript_Click);
            // 
            // MainStatus
            // 
            this.MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusText});
            this.MainStatus.Location = new System.Drawing.Point(0, 734);
            this.MainStatus.Name = "MainStatus";
            this.MainStatus.Size = new System.Drawing.Size(1203, 22);
            this.MainStatus.TabIndex = 2;
            this.MainStatus.Text = "statusStrip1";
            // 
            // StatusText
            // 
            this.StatusText.Name = "StatusText";
            this.StatusText.Size = new System.Drawing.Size(982, 17);
            this.StatusText.Text = "本程序暂未添加在线更新功能，目前处于快速更新迭代阶段，每个新版本发布都会更新大量功能，获取最新版本，请加软件QQ交流群：10000001，或联系软件开发作者：10000002";
            // 
            // MainDock
            // 
            this.MainDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDock.DockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.MainDock.DockBottomPortion = 260D;
            this.MainDock.DockLeftPortion = 280D;
            this.MainDock.DockRightPortion = 280D;
            this.MainDock.DockTopPortion = 260D;
            this.MainDock.Location = new System.Drawing.Point(0, 50);
            this.MainDock.Name = "MainDock";
            this.MainDock.Padding = new System.Windows.Forms.Padding(6);
            this.MainDock.ShowAutoHideContentOnHover = false;
            this.MainDock.Size = new System.Drawing.Size(1203, 684);
            this.MainDock.TabIndex = 3;
            this.MainDock.Theme = this.ThemeLight;
            this.ThemeTools.DefaultRenderer = null;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 756);
            this.Controls.Add(this.MainDock);
            this.Controls.Add(this.MainStatus);
            this.Controls.Add(this.MainTool);
            this.Controls.Add(this.MainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainWindow";
            this.Text = "灵智机器人 (LzRPA)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.MainTool.ResumeLayout(false);
            this.MainTool.PerformLayout();
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

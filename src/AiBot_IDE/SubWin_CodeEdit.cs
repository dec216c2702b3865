/*
 * Hosts one docked code-editor window: on load it builds the ScintillaNET editor's look from the
 * shared G.Option JSON, fills the keyword lists from the options plus each plugin folder's
 * setup.json, and applies menu and tip text from G.Language. While the user types or rests the
 * mouse on a word, the word is looked up in G.FuncInfo and TipShow turns that JSON entry into a
 * call-tip string. Activation and deactivation switch the main window's toolbar and menu items and
 * set or clear G.ActiveEdit from the EditItem held in Tag. Closing asks EditManage first, and once
 * closed the item is dropped from the shared workspace lists.
 */
using System;
using System.Drawing;
using System.IO;
using AutocompleteMenuNS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ScintillaNET;
using ScintillaNET_FindReplaceDialog;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.Linq;

namespace AiBot_IDE
{
	public partial class SubWin_CodeEdit : DockContent
	{
		#region ===窗口初始化与基本属性===

		public SubWin_CodeEdit()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs once when the window first loads; it writes missing default values into the shared
		/// options tree, so later reads of Edit/Style/Default can index straight into it.
		/// </summary>
		private void SubWin_CodeEdit_Load( object sender, EventArgs e )
		{
			#region ===初始化设置数据===
			// Each level is created only if absent, so values the user already has stay; a fresh
			// option set ends up with the defaults shown, such as foreground #E0E0E0, background
			// #303030, and Consolas at size 10, weight 400.
			if (G.Option["Edit"] == null)
			{
				G.Option["Edit"] = new JObject();
			}

			if (G.Option["Edit"]["Style"] == null)
			{
				G.Option["Edit"]["Style"] = new JObject();
			}

			if (G.Option["Edit"]["Style"]["Default"] == null)
			{
				G.Option["Edit"]["Style"]["Default"] = new JObject();
			}

			if (G.Option["Edit"]["Style"]["Default"]["ForeColor"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["ForeColor"] = "#E0E0E0";
			}

			if (G.Option["Edit"]["Style"]["Default"]["BackColor"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["BackColor"] = "#303030";
			}

			if (G.Option["Edit"]["Style"]["Default"]["Hotspot"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Hotspot"] = false;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Case"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Case"] = 0;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"] = new JObject();
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Name"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Name"] = "Consolas";
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Size"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Size"] = 10;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Bold"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Bold"] = false;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Italic"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Italic"] = false;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["FillLine"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["FillLine"] = false;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Underline"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Underline"] = false;
			}

			if (G.Option["Edit"]["Style"]["Default"]["Font"]["Weight"] == null)
			{
				G.Option["Edit"]["Style"]["Default"]["Font"]["Weight"] = 400;
			}
			#endregion

			#region ===重置样式数据===
			// StyleResetDefault runs first so the Default style is built only from the option
			// values set below, then StyleClearAll copies Default into every other style;
			// per-style settings must come after that copy or it would overwrite them.
			this.Edit.Lexer = Lexer.FreeBasic;
			this.Edit.StyleResetDefault();
			this.Edit.Styles[Style.Default].ForeColor = System.Drawing.ColorTranslator.FromHtml(G.Option["Edit"]["Style"]["Default"]["ForeColor"].ToString());
			this.Edit.Styles[Style.Default].BackColor = System.Drawing.ColorTranslator.FromHtml(G.Option["Edit"]["Style"]["Default"]["BackColor"].ToString());
			this.Edit.Styles[Style.Default].Hotspot = G.Option["Edit"]["Style"]["Default"]["Hotspot"].Value<Boolean>();
			this.Edit.Styles[Style.Default].Case = (StyleCase)G.Option["Edit"]["Style"]["Default"]["Case"].Value<Int32>();
			this.Edit.Styles[Style.Default].Font = G.Option["Edit"]["Style"]["Default"]["Font"]["Name"].ToString();
			this.Edit.Styles[Style.Default].Size = G.Option["Edit"]["Style"]["Default"]["Font"]["Size"].Value<Int32>();
			this.Edit.Styles[Style.Default].Bold = G.Option["Edit"]["Style"]["Default"]["Font"]["Bold"].Value<Boolean>();
			this.Edit.Styles[Style.Default].Italic = G.Option["Edit"]["Style"]["Default"]["Font"]["Italic"].Value<Boolean>();
			this.Edit.Styles[Style.Default].FillLine = G.Option["Edit"]["Style"]["Default"]["Font"]["FillLine"].Value<Boolean>();
			this.Edit.Styles[Style.Default].Underline = G.Option["Edit"]["Style"]["Default"]["Font"]["Underline"].Value<Boolean>();
			this.Edit.Styles[Style.Default].Weight = G.Option["Edit"]["Style"]["Default"]["Font"]["Weight"].Value<Int32>();
			this.Edit.StyleClearAll();

			// Every property under Style is visited, Default included; only entries with an Index
			// are applied, and a missing Enabled counts as enabled, so an entry
			// {"Index":5,"ForeColor":"#FF0000"} turns style 5 red and keeps everything else it got
			// from Default.
			foreach (JProperty item in G.Option["Edit"]["Style"])
			{
				if (item.Value["Index"] != null)
				{
					var iIndex = item.Value["Index"].Value<Int32>();
					if (item.Value["Enabled"] == null || item.Value["Enabled"].Value<Boolean>())
					{
						// Each attribute is set only when present, so a partial entry changes just
						// the attributes it names.
						if (item.Value["ForeColor"] != null)
						{
							Edit.Styles[iIndex].ForeColor = System.Drawing.ColorTranslator.FromHtml(item.Value["ForeColor"].ToString());
						}
						if (item.Value["BackColor"] != null)
						{
							Edit.Styles[iIndex].BackColor = System.Drawing.ColorTranslator.FromHtml(item.Value["BackColor"].ToString());
						}
						if (item.Value["Hotspot"] != null)
						{
							Edit.Styles[iIndex].Hotspot = item.Value["Hotspot"].Value<Boolean>();
						}
						if (item.Value["Case"] != null)
						{
							Edit.Styles[iIndex].Case = (StyleCase)item.Value["Case"].Value<Int32>();
						}
						if (item.Value["Font"] != null)
						{
							if (item.Value["Font"]["Name"] != null)
							{
								Edit.Styles[iIndex].Font = item.Value["Font"]["Name"].ToString();
							}
							if (item.Value["Font"]["Size"] != null)
							{
								Edit.Styles[iIndex].Size = item.Value["Font"]["Size"].Value<Int32>();
							}
							if (item.Value["Font"]["Bold"] != null)
							{
								Edit.Styles[iIndex].Bold = item.Value["Font"]["Bold"].Value<Boolean>();
							}
							if (item.Value["Font"]["Italic"] != null)
							{
								Edit.Styles[iIndex].Italic = item.Value["Font"]["Italic"].Value<Boolean>();
							}
							if (item.Value["Font"]["FillLine"] != null)
							{
								Edit.Styles[iIndex].FillLine = item.Value["Font"]["FillLine"].Value<Boolean>();
							}
							if (item.Value["Font"]["Underline"] != null)
							{
								Edit.Styles[iIndex].Underline = item.Value["Font"]["Underline"].Value<Boolean>();
							}
							if (item.Value["Font"]["Weight"] != null)
							{
								Edit.Styles[iIndex].Weight = item.Value["Font"]["Weight"].Value<Int32>();
							}
						}
					}
				}
			}
			#endregion

			#region ===底色关键字替换色===
			// Keyword lists start empty, so a missing option gives an empty list rather than an
			// error.
			string Keyword0 = "", Keyword1 = "", Keyword2 = "", Keyword3 = "";
			if (G.Option["Edit"]["Keyword0"] != null)
			{
				Keyword0 = G.Option["Edit"]["Keyword0"].ToString();
			}
			if (G.Option["Edit"]["Keyword1"] != null)
			{
				Keyword1 = G.Option["Edit"]["Keyword1"].ToString();
			}
			if (G.Option["Edit"]["Keyword2"] != null)
			{
				Keyword2 = G.Option["Edit"]["Keyword2"].ToString();
			}
			if (G.Option["Edit"]["Keyword3"] != null)
			{
				Keyword3 = G.Option["Edit"]["Keyword3"].ToString();
			}

			// Each plugin folder may add words through its own setup.json; its words are
			// lowercased and appended after a space, and list 0 takes words only from the options,
			// never from plugins.
			foreach (string folder in Directory.EnumerateDirectories(G.PlugPath))
			{
				string sJson = folder + "\\setup.json";
				if (File.Exists(sJson))
				{
					// The file text is cast to JObject, so setup.json must hold a JSON object at
					// its top level.
					JObject oSetup = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(sJson));
					if (oSetup != null)
					{
						if (oSetup["Keyword1"] != null)
						{
							Keyword1 += " " + oSetup["Keyword1"].ToString().ToLower();
						}
						if (oSetup["Keyword2"] != null)
						{
							Keyword2 += " " + oSetup["Keyword2"].ToString().ToLower();
						}
						if (oSetup["Keyword3"] != null)
						{
							Keyword3 += " " + oSetup["Keyword3"].ToString().ToLower();
						}
					}
				}
			}

			// Scintilla keyword sets 0 to 3 are passed to the FreeBasic lexer, which colours words
			// from each set with its own style.
			this.Edit.SetKeywords(0, Keyword0);
			this.Edit.SetKeywords(1, Keyword1);
			this.Edit.SetKeywords(2, Keyword2);
			this.Edit.SetKeywords(3, Keyword3);
			#endregion

			#region ===视觉样式设置===
			// Caret and caret-line values override the designer defaults only when each key is
			// present.
			if (G.Option["Edit"]["Caret"]["Color"] != null)
			{
				Edit.CaretForeColor = System.Drawing.ColorTranslator.FromHtml(G.Option["Edit"]["Caret"]["Color"].ToString());
			}
			if (G.Option["Edit"]["Caret"]["Period"] != null)
			{
				Edit.CaretPeriod = G.Option["Edit"]["Caret"]["Period"].Value<Int32>();
			}
			if (G.Option["Edit"]["Caret"]["Style"] != null)
			{
				Edit.CaretStyle = (CaretStyle)G.Option["Edit"]["Caret"]["Style"].Value<Int32>();
			}
			if (G.Option["Edit"]["Caret"]["Width"] != null)
			{
				Edit.CaretWidth = G.Option["Edit"]["Caret"]["Width"].Value<Int32>();
			}

			if (G.Option["Edit"]["CaretLine"]["Color"] != null)
			{
				Edit.CaretLineBackColor = System.Drawing.ColorTranslator.FromHtml(G.Option["Edit"]["CaretLine"]["Color"].ToString());
			}
			if (G.Option["Edit"]["CaretLine"]["Alpha"] != null)
			{
				Edit.CaretLineBackColorAlpha = G.Option["Edit"]["CaretLine"]["Alpha"].Value<Int32>();
			}
			if (G.Option["Edit"]["CaretLine"]["Visible"] != null)
			{
				Edit.CaretLineVisible = G.Option["Edit"]["CaretLine"]["Visible"].Value<Boolean>();
			}

			// The line-number margin width is not set here; Edit_UpdateUI sets it from the line
			// count on every UI update.
			this.InitNumberMargin();

			// A pointer must rest for 1000 ms before DwellStart fires and a function tip is shown.
			Edit.MouseDwellTime = 1000;
			#endregion

			#region ===弹出菜单控制条主题===
			// Gives the right-click menu the same Visual Studio 2015 theme the main window uses.
			G.Win_Main.ThemeTools.SetStyle(this.EditPopupMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);
			#endregion

			#region ===代码提示映射===
			// Links the incremental search bar to this window's find/replace dialog.
			QuickFind.FindReplace = FindReplace;
			// The autocomplete menu is one shared object in G, so each editor window that loads
			// points it at its own Scintilla control.
			G.AutoComplete.TargetControlWrapper = new ScintillaWrapper(Edit);
			#endregion

			#region ===菜单与提示界面语言===
			// Each label is replaced only when the language file has that key; otherwise the text
			// from the designer or the field initialisers below stays.
			if (G.Language != null )
			{
				if (G.Language["Win_CodeEdit"] != null)
				{
					if (G.Language["Win_CodeEdit"]["Menu_Undo"] != null)
					{
						Menu_Undo.Text = G.Language["Win_CodeEdit"]["Menu_Undo"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_Redo"] != null)
					{
						Menu_Redo.Text = G.Language["Win_CodeEdit"]["Menu_Redo"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_Cut"] != null)
					{
						Menu_Cut.Text = G.Language["Win_CodeEdit"]["Menu_Cut"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_Copy"] != null)
					{
						Menu_Copy.Text = G.Language["Win_CodeEdit"]["Menu_Copy"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_Paste"] != null)
					{
						Menu_Paste.Text = G.Language["Win_CodeEdit"]["Menu_Paste"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_Delete"] != null)
					{
						Menu_Delete.Text = G.Language["Win_CodeEdit"]["Menu_Delete"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Menu_SelectAll"] != null)
					{
						Menu_SelectAll.Text = G.Language["Win_CodeEdit"]["Menu_SelectAll"].ToString();
					}

					// These strings feed GetTypeNote and TipShow, so a translated tip uses the
					// loaded language.
					if (G.Language["Win_CodeEdit"]["Tips_Type_Long"] != null)
					{
						Language_Tips_Type_Long = G.Language["Win_CodeEdit"]["Tips_Type_Long"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_String"] != null)
					{
						Language_Tips_Type_String = G.Language["Win_CodeEdit"]["Tips_Type_String"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Number"] != null)
					{
						Language_Tips_Type_Number = G.Language["Win_CodeEdit"]["Tips_Type_Number"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Boolean"] != null)
					{
						Language_Tips_Type_Boolean = G.Language["Win_CodeEdit"]["Tips_Type_Boolean"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Object"] != null)
					{
						Language_Tips_Type_Object = G.Language["Win_CodeEdit"]["Tips_Type_Object"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Time"] != null)
					{
						Language_Tips_Type_Time = G.Language["Win_CodeEdit"]["Tips_Type_Time"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Array"] != null)
					{
						Language_Tips_Type_Array = G.Language["Win_CodeEdit"]["Tips_Type_Array"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Any"] != null)
					{
						Language_Tips_Type_Any = G.Language["Win_CodeEdit"]["Tips_Type_Any"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Type_Ptr"] != null)
					{
						Language_Tips_Type_Ptr = G.Language["Win_CodeEdit"]["Tips_Type_Ptr"].ToString();
					}

					if (G.Language["Win_CodeEdit"]["Tips_Define"] != null)
					{
						Language_Tips_Define = G.Language["Win_CodeEdit"]["Tips_Define"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Describe"] != null)
					{
						Language_Tips_Describe = G.Language["Win_CodeEdit"]["Tips_Describe"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Param"] != null)
					{
						Language_Tips_Param = G.Language["Win_CodeEdit"]["Tips_Param"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Param_Optional"] != null)
					{
						Language_Tips_Param_Optional = G.Language["Win_CodeEdit"]["Tips_Param_Optional"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Param_Mandatory"] != null)
					{
						Language_Tips_Param_Mandatory = G.Language["Win_CodeEdit"]["Tips_Param_Mandatory"].ToString();
					}
					if (G.Language["Win_CodeEdit"]["Tips_Return"] != null)
					{
						Language_Tips_Return = G.Language["Win_CodeEdit"]["Tips_Return"].ToString();
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// 初始化行数边栏
		/// </summary>
		private void InitNumberMargin()
		{
			// Margin 1 shows line numbers; a mask of 0 keeps marker symbols out of it.
			Edit.Margins[1].Type = MarginType.Number;
			Edit.Margins[1].Sensitive = true;
			Edit.Margins[1].Mask = 0;
		}

		/// <summary>
		/// Marker number used for bookmarks; the bookmark margin mask is built from it.
		/// </summary>
		private const int BookmarkMarker = 2;

		/// <summary>
		/// 初始化书签边栏
		/// </summary>
		private void InitBookmarkMargin()
		{
			Edit.Margins[2].BackColor = Color.FromArgb(255, 224, 224, 224);
			Edit.Margins[2].Width = 10;
			Edit.Margins[2].Sensitive = true;
			Edit.Margins[2].Type = MarginType.Symbol;
			// 1 << 2 is 4, so margin 2 draws only marker 2 and no other marker.
			Edit.Margins[2].Mask = 1 << BookmarkMarker;
			Edit.Markers[BookmarkMarker].Symbol = MarkerSymbol.Bookmark;
			Edit.Markers[BookmarkMarker].SetBackColor(Color.FromArgb(255, 192, 0, 64));
			Edit.Markers[BookmarkMarker].SetForeColor(Color.FromArgb(255, 0, 0, 0));
		}

		/// <summary>
		/// 初始化折叠边栏
		/// </summary>
		private void InitCodeFolding()
		{
			Edit.Margins[3].Type = MarginType.Symbol;
			// MaskFolders covers the folder markers 25 to 31, which is why the loop below colours
			// exactly that range.
			Edit.Margins[3].Mask = Marker.MaskFolders;
			Edit.Margins[3].Sensitive = true;
			Edit.Margins[3].Width = 12;

			// These lexer properties switch on folding data, and with fold.compact set, blank
			// lines after a block fold with it.
			Edit.SetProperty("fold", "1");
			Edit.SetProperty("fold.compact", "1");

			for (var i = 25; i <= 31; i++)
			{
				Edit.Markers[i].SetForeColor(Color.FromArgb(255, 183, 183, 183));
				Edit.Markers[i].SetBackColor(Color.FromArgb(255, 42, 33, 28));
			}

			Edit.Markers[Marker.Folder].Symbol = MarkerSymbol.CirclePlus;
			Edit.Markers[Marker.FolderOpen].Symbol = MarkerSymbol.CircleMinus;
			Edit.Markers[Marker.FolderEnd].Symbol = MarkerSymbol.CirclePlusConnected;
			Edit.Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
			Edit.Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.CircleMinusConnected;
			Edit.Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
			Edit.Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;

			// Draws a line above and below each folded block so a collapsed region is visible.
			Edit.SetFoldFlags(FoldFlags.LineBeforeContracted | FoldFlags.LineAfterContracted);
		}
		#endregion

		#region ===编辑器事件处理方法===
		private void Edit_MarginClick( object sender, MarginClickEventArgs e )
		{
		}

		private void Edit_DragEnter( object sender, DragEventArgs e )
		{
			// Only file drops are accepted; any other dragged data shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void Edit_DragDrop( object sender, DragEventArgs e )
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// The file-drop data is an array of path strings; each path is opened in its own
				// editor through EditManage.
				Array files = e.Data.GetData(DataFormats.FileDrop) as Array;

				if (files != null)
				{
					foreach (object filepath in files)
					{
						EditManage.Open(filepath.ToString());
					}
				}
			}
		}
		#endregion

		#region ===函数提示===
		/// <summary>
		/// 鼠标停留过字词时的回调
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Edit_DwellStart( object sender, DwellEventArgs e )
		{
			// FuncInfo keys are lowercase, so the word under the pointer is lowercased before
			// lookup; an empty word, as over whitespace, shows no tip.
			var strWord = Edit.GetWordFromPosition(e.Position).ToLower();
			if (strWord != "" && G.FuncInfo.ContainsKey(strWord))
			{
				object oInfo = G.FuncInfo[strWord];
				// Only JObject entries are shown, since TipShow reads fields by name.
				if (oInfo is JObject)
				{
					this.TipShow((JObject)oInfo, e.Position);
				}
			}
		}

		/// <summary>
		/// 鼠标移开字词时的回调
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Edit_DwellEnd( object sender, DwellEventArgs e )
		{
			this.Edit.CallTipCancel();
		}

		/// <summary>
		/// 输入字符时的回调
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Edit_CharAdded( object sender, CharAddedEventArgs e )
		{
			// Handles three kinds of typed character: Enter for auto-indent, space or opening
			// parenthesis for a function tip, and closing parenthesis to hide the tip.
			switch (e.Char)
			{
				case '\r':
					{
						// After Enter the caret sits on the new line, so CurrentLine - 1 is the
						// line just ended and its indentation in columns is copied.
						int iIndent = Edit.Lines[Edit.CurrentLine - 1].Indentation;

						if (G.Option_InsertSpace)
						{
							Edit.ReplaceSelection(new string(' ', iIndent));
						}
						else
						{
							// Tab mode divides columns by 4, so an indent of 8 columns becomes 2
							// tabs and 6 columns becomes 1.
							Edit.ReplaceSelection(new string('\t', iIndent / 4));
						}

						// A tip opened on the previous line would be left floating otherwise.
						this.Edit.CallTipCancel();
					}
					break;
				case ' ':
				case '(':
					{
						// The typed character is at CurrentPosition - 1, so typing "msgbox(" looks
						// up the word that ends just before the parenthesis, here "msgbox".
						string strWord = Edit.GetWordFromPosition(Edit.CurrentPosition - 1).ToLower();

						if (G.FuncInfo.ContainsKey(strWord))
						{
							object oInfo = G.FuncInfo[strWord];
							if (oInfo is JObject)
							{
								this.TipShow((JObject)oInfo, Edit.CurrentPosition);
							}
						}
					}
					break;
				case ')':
					{
						// A closing parenthesis ends the call, so its tip is hidden.
						this.Edit.CallTipCancel();
					}
					break;
			}
		}
		
		/// <summary>
		/// 代码自动补全选中事件回调
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Edit_AutoCSelection( object sender, AutoCSelectionEventArgs e )
		{

		}

		/// <summary>
		/// Maps a type name from the help data to its display label; Integer and Long share one
		/// label.
		/// </summary>
		private string GetTypeNote( string sType )
		{
			switch (sType)
			{
				case "Integer":
				case "Long":
					return Language_Tips_Type_Long;
				case "String":
					return Language_Tips_Type_String;
				case "Double":
					return Language_Tips_Type_Number;
				case "Boolean":
					return Language_Tips_Type_Boolean;
				case "Object":
					return Language_Tips_Type_Object;
				case "Time":
					return Language_Tips_Type_Time;
				case "Array":
					return Language_Tips_Type_Array;
				case "Any":
					return Language_Tips_Type_Any;
				case "Ptr":
					return Language_Tips_Type_Ptr;
				// Unknown types are shown as their own name in brackets, so "Handle" appears as
				// "[Handle]".
				default:
					return "[" + sType + "]";
			}
		}

		/// <summary>
		/// Defaults for the labels; Load replaces them from G.Language when the keys exist.
		/// </summary>
		private string Language_Tips_Type_Long = "[整数]";
		private string Language_Tips_Type_String = "[字符串]";
		private string Language_Tips_Type_Number = "[数字]";
		private string Language_Tips_Type_Boolean = "[逻辑]";
		private string Language_Tips_Type_Object = "[对象]";
		private string Language_Tips_Type_Time = "[时间]";
		private string Language_Tips_Type_Array = "[数组]";
		private string Language_Tips_Type_Any = "[任意]";
		private string Language_Tips_Type_Ptr = "[指针]";

		private string Language_Tips_Define = "函数定义：";
		private string Language_Tips_Describe = "功能简介：";
		private string Language_Tips_Param = "参数列表：";
		private string Language_Tips_Param_Optional = " (可选参数)";
		private string Language_Tips_Param_Mandatory = " (必选参数)";
		private string Language_Tips_Return = "返回值：";

		/// <summary>
		/// These two labels are not read from G.Language in Load, so they always keep these values.
		/// </summary>
		private string Language_Tips_Syntax = "语法：";
		private string Language_Tips_Variant = "类型定义：";

		private void TipShow( JObject info, int iPos )
		{
			// Entries without Templet show no tip; Caption is then read without a check, so any
			// entry with Templet must also have Caption.
			if (info["Templet"] == null) { return; }
			 
			string sTip = info["Caption"].ToString();

			// An optional Remark follows the caption in parentheses, then a blank line.
			if (info["Remark"] != null)
			{
				sTip += " (" + info["Remark"].ToString() + ")\n\n";
			}
			else
			{
				sTip += "\n\n";
			}

			// The template name is lowercased, so "Command" and "command" pick the same layout;
			// any other name leaves the tip as caption and remark only.
			string template = info["Templet"].ToString().ToLower();
			if (template == "command")
			{
				// Within fields, <br> becomes a newline plus tab so wrapped lines stay indented
				// under their heading.
				sTip += Language_Tips_Define + "\n" + "\t" + info["Help"]["Define"].ToString().Replace("<br>", "\n\t") + "\n\n";
				sTip += Language_Tips_Describe + "\n" + "\t" + info["Help"]["Describe"].ToString().Replace("<br>", "\n\t") + "\n\n";
				sTip += Language_Tips_Param + "\n";
				// Each parameter gives one line: caption, type label, description, then an
				// optional or mandatory note; continuation lines of the description are indented
				// two tabs.
				foreach (JObject pa in info["Help"]["Param"])
				{
					sTip += "\t" + pa["Caption"].ToString() + " " + GetTypeNote(pa["DataType"].ToString()) + " " + pa["Describe"].ToString().Replace("<br>", "\n\t\t");
					if (pa["Optional"].Value<Boolean>())
					{
						sTip += Language_Tips_Param_Optional + "\n";
					}
					else
					{
						sTip += Language_Tips_Param_Mandatory + "\n";
					}
				}
				// The return section shows the return type label and the Return text.
				sTip += "\n" + Language_Tips_Return + "\n" + "\t" + GetTypeNote(info["Help"]["RetType"].ToString()) + " " + info["Help"]["Return"].ToString().Replace("<br>", "\n\t");
			}
			else if (template == "document")
			{
				// Document entries show their own caption and document text with no section
				// headings.
				sTip += info["Help"]["Caption"].ToString() + "\n\n";
				sTip += info["Help"]["Document"].ToString();
			}
			else if (template == "syntax")
			{
				sTip += Language_Tips_Syntax + "\n" + "\t" + info["Help"]["Define"].ToString().Replace("<br>", "\n\t") + "\n\n";
				sTip += info["Help"]["Describe"].ToString();
			}
			else if (template == "variant")
			{
				sTip += Language_Tips_Variant + "\n" + "\t" + info["Help"]["Define"].ToString().Replace("<br>", "\n\t") + "\n\n";
				sTip += info["Help"]["Describe"].ToString();
			}

			//html语义转换
			sTip = sTip.Replace("\\\\", "\\");
			// Turns escaped backslashes and quotes left in the help text into plain characters, so
			// \" shows as ".
			sTip = sTip.Replace("\\\"", "\"");

			// Any <br> still present, as in Document text, becomes a plain newline.
			sTip = sTip.Replace("<br>", "\n");
			sTip = sTip.Replace("&nbsp;", " ");
			sTip = sTip.Replace("&lt;", "<");
			sTip = sTip.Replace("&gt;", ">");
			sTip = sTip.Replace("&apos;", "\'");
			sTip = sTip.Replace("&quot;", "\"");
			// &amp; is decoded last so text like &amp;lt; ends as the literal &lt; instead of
			// being decoded twice into <.
			sTip = sTip.Replace("&amp;", "&");

			// The tip is anchored at the given position, which is the hovered word or the caret.
			this.Edit.CallTipShow(iPos, sTip);
		}

		/// <summary>
		/// 更新UI回调: 行数栏显示行数  / 更新菜单状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Edit_UpdateUI( object sender, UpdateUIEventArgs e )
		{
			// Width grows with the digits in the line count: 1234 lines give 4 * 8 + 5 = 37
			// pixels.
			Edit.Margins[1].Width = Edit.Lines.Count().ToString().Length * 8 + 5;

			// Cut, copy and delete need a non-empty selection.
			bool bCanCopy = (Edit.SelectionEnd - Edit.SelectionStart != 0);

			G.Win_Main.TB_Copy.Enabled = bCanCopy;
			G.Win_Main.TB_Cut.Enabled = bCanCopy;
			G.Win_Main.TB_Delete.Enabled = bCanCopy;
			G.Win_Main.TB_Undo.Enabled = Edit.CanUndo;
			G.Win_Main.TB_Redo.Enabled = Edit.CanRedo;
			G.Win_Main.TB_Paste.Enabled = Edit.CanPaste;
			// The main window's menu Copy, Cut and Select All are set enabled on every update,
			// while their toolbar buttons and the context menu follow the selection.
			G.Win_Main.Menu_Copy.Enabled = true;
			G.Win_Main.Menu_Cut.Enabled = true;
			G.Win_Main.Menu_Delete.Enabled = bCanCopy;
			G.Win_Main.Menu_Undo.Enabled = Edit.CanUndo;
			G.Win_Main.Menu_Redo.Enabled = Edit.CanRedo;
			G.Win_Main.Menu_Paste.Enabled = Edit.CanPaste;
			G.Win_Main.Menu_SelectAll.Enabled = true;

			Menu_Copy.Enabled = bCanCopy;
			Menu_Cut.Enabled = bCanCopy;
			Menu_Delete.Enabled = bCanCopy;
			Menu_Undo.Enabled = Edit.CanUndo;
			Menu_Redo.Enabled = Edit.CanRedo;
			Menu_Paste.Enabled = Edit.CanPaste;
		}

		private void SubWin_CodeEdit_Activated( object sender, EventArgs e )
		{
			// Marks this window's EditItem as the one main-window commands act on; Deactivate
			// clears it.
			G.ActiveEdit = (EditItem)this.Tag;

			G.Win_Main.TB_BuildScript.Enabled = true;
			G.Win_Main.TB_RunScript.Enabled = true;
			G.Win_Main.TB_Find.Enabled = true;
			G.Win_Main.TB_Replace.Enabled = true;
			G.Win_Main.TB_SaveFile.Enabled = true;

			// Refreshes the edit buttons for this window's state at once; the handler does not
			// read its arguments, so null is passed.
			this.Edit_UpdateUI(null, null);
		}
		private void SubWin_CodeEdit_Deactivate( object sender, EventArgs e )
		{
			// With no active editor, every editor-bound toolbar and menu item is disabled until
			// another editor window is activated.
			G.ActiveEdit = null;

			G.Win_Main.TB_BuildScript.Enabled = false;
			G.Win_Main.TB_RunScript.Enabled = false;
			G.Win_Main.TB_Find.Enabled = false;
			G.Win_Main.TB_Replace.Enabled = false;
			G.Win_Main.TB_SaveFile.Enabled = false;

			G.Win_Main.TB_Cut.Enabled = false;
			G.Win_Main.TB_Copy.Enabled = false;
			G.Win_Main.TB_Paste.Enabled = false;
			G.Win_Main.TB_Delete.Enabled = false;
			G.Win_Main.TB_Undo.Enabled = false;
			G.Win_Main.TB_Redo.Enabled = false;

			G.Win_Main.Menu_Undo.Enabled = false;
			G.Win_Main.Menu_Redo.Enabled = false;
			G.Win_Main.Menu_Cut.Enabled = false;
			G.Win_Main.Menu_Copy.Enabled = false;
			G.Win_Main.Menu_Paste.Enabled = false;
			G.Win_Main.Menu_Delete.Enabled = false;
			G.Win_Main.Menu_SelectAll.Enabled = false;

			// The find/replace dialog belongs to this editor, so it is hidden when focus leaves.
			FindReplace.Window.Hide();
		}

		private void SubWin_CodeEdit_FormClosing( object sender, FormClosingEventArgs e )
		{
			// EditManage decides whether the file may close; a false result keeps the window open.
			if (!EditManage.CloseFile_ThinBasic((EditItem)this.Tag))
			{
				e.Cancel = true;
			}
		}

		private void SubWin_CodeEdit_FormClosed( object sender, FormClosedEventArgs e )
		{
			EditItem Item = (EditItem)this.Tag;
			// Drops this editor from the open-editor list and clears the item's window reference,
			// so the item no longer points at a closed form.
			G.WorkSpace.Edits.Remove(Item);
			Item.Window = null;

			// A file outside any project exists in the workspace only while open, so it is removed
			// from the file list and the project tree is redrawn.
			if (Item.Project == null)
			{
				G.WorkSpace.Files.Remove(Item);
				G.Win_Project.UpdateWorkSpaceTree();
			}
		}
		#endregion

		#region ===弹出菜单响应===
		private void Menu_Undo_Click( object sender, EventArgs e )
		{
			this.Edit.Undo();
		}

		private void Menu_Redo_Click( object sender, EventArgs e )
		{
			this.Edit.Redo();
		}

		private void Menu_Cut_Click( object sender, EventArgs e )
		{
			this.Edit.Cut();
		}

		private void Menu_Copy_Click( object sender, EventArgs e )
		{
			this.Edit.Copy();
		}

		private void Menu_Paste_Click( object sender, EventArgs e )
		{
			this.Edit.Paste();
		}

		private void Menu_Delete_Click( object sender, EventArgs e )
		{
			// Clear deletes the selected text without copying it.
			this.Edit.Clear();
		}

		private void Menu_SelectAll_Click( object sender, EventArgs e )
		{
			this.Edit.SelectAll();
		}
		#endregion
	}
}

/*
 * Tests the code editor through the shared Ide fixture of the xUnit "IDE" collection. Tests in
 * that collection never run in parallel, so they can share the editors, G.Option and the
 * clipboard. Each test makes an editor with ide.NewEditor and then drives it in one of four ways:
 * toolbar buttons, menu items found with ide.Item, the window's own handlers and fields reached
 * through Ide.Call and Ide.Field, or keystrokes from SendKeys. It then checks the text, the
 * selection and which buttons are enabled. A test that edits G.Option restores a deep copy of it
 * afterwards.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ScintillaNET;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// New file, the Edit menu and tool buttons, the editor's own menu and the help while typing.
    /// </summary>
    [Collection("IDE")]
    public class EditorTests
    {
        private readonly Ide ide;

        public EditorTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>
        /// The keys use SendKeys syntax, e.g. "{ENTER}" for Enter and "+9" for Shift+9. SendWait
        /// waits until the active window has handled them, and the 100 pump follows before any
        /// state is read.
        /// </summary>
        private void Type(string keys)
        {
            ide.Ui(() => SendKeys.SendWait(keys));
            ide.Pump(100);
        }

        [Fact]
        public void NewFileOpensNumberedTabWithTemplate()
        {
            // The counter is read before the tab is made, so n is the number this tab should
            // carry. Afterwards the counter must be n + 1.
            int n = ide.Ui(() => G.WorkSpace.iNewFile);
            Scintilla edit = ide.NewEditor();
            ide.Ui(() =>
            {
                // The title is the fixed prefix, then n, then ".tbs"; for n = 3 it ends in
                // "3.tbs".
                Assert.Equal("新建脚本" + n + ".tbs", G.ActiveEdit.Window.Text);
                Assert.Contains("Function Main() As Long", edit.Text);
                // Loading the template must not count as an edit: the editor is not modified and
                // has nothing to undo.
                Assert.False(edit.Modified);
                Assert.False(edit.CanUndo);
                Assert.Contains(G.ActiveEdit, G.WorkSpace.Files.Cast<EditItem>());
                Assert.Equal(n + 1, G.WorkSpace.iNewFile);
            });
        }

        [Fact]
        public void MissingDefaultStyleOptionsTakeTheirDefaults()
        {
            // The deep copy is what the finally block puts back. Without it, the removed keys
            // would stay missing for every later test that reads G.Option.
            JObject options = (JObject)G.Option.DeepClone();
            // style is a reference into the live G.Option, so the Remove calls change the options
            // the next editor is built from.
            JObject style = (JObject)G.Option["Edit"]["Style"]["Default"];
            style.Remove("ForeColor");
            style.Remove("BackColor");
            style.Remove("Font");
            try
            {
                Scintilla edit = ide.NewEditor();
                ide.Ui(() =>
                {
                    // The colors are compared as ARGB numbers because Color equality also compares
                    // how a color was made, not just its value.
                    Assert.Equal(ColorTranslator.FromHtml("#E0E0E0").ToArgb(), edit.Styles[Style.Default].ForeColor.ToArgb());
                    Assert.Equal(ColorTranslator.FromHtml("#303030").ToArgb(), edit.BackColor.ToArgb());
                    Assert.Equal("Consolas", edit.Styles[Style.Default].Font);
                    Assert.Equal(10, edit.Styles[Style.Default].Size);
                });
            }
            finally
            {
                G.Option = options;
            }
        }

        [Fact]
        public void UndoRedoAndButtonsFollowTheEditorState()
        {
            Scintilla edit = ide.NewEditor("one\ntwo\n");
            ide.Ui(() =>
            {
                // Clearing the undo history left by the initial text makes Undo start out
                // disabled.
                edit.EmptyUndoBuffer();
                Assert.False(ide.Main.TB_Undo.Enabled);
                // Selecting "one" (offsets 0 to 3) enables Cut, Copy and Delete. Once Delete
                // empties the selection, Cut and Delete turn off again.
                edit.SetSel(0, 3);
                Assert.True(ide.Main.TB_Cut.Enabled && ide.Main.TB_Copy.Enabled && ide.Main.TB_Delete.Enabled);
                ide.Main.TB_Delete.PerformClick();
                Assert.Equal("\ntwo\n", edit.Text);
                Assert.False(ide.Main.TB_Cut.Enabled || ide.Main.TB_Delete.Enabled);
                Assert.True(ide.Main.TB_Undo.Enabled && ide.Main.Menu_Undo.Enabled);
                Assert.False(ide.Main.TB_Redo.Enabled);
                // The toolbar button and the menu item are used interchangeably here, so both must
                // follow the same undo and redo state.
                ide.Main.TB_Undo.PerformClick();
                Assert.Equal("one\ntwo\n", edit.Text);
                Assert.True(ide.Main.TB_Redo.Enabled);
                ide.Main.Menu_Redo.PerformClick();
                Assert.Equal("\ntwo\n", edit.Text);
                // After the redo the text differs from the save point, so it is still modified.
                Assert.True(edit.Modified);
            });
        }

        [Fact]
        public void CutAndCopyTakeTheWholeLineWhenNothingIsSelected()
        {
            Scintilla edit = ide.NewEditor("first\nsecond\nthird");
            ide.Ui(() =>
            {
                // "first\n" fills offsets 0 to 5, so offset 8 lies inside "second". With no
                // selection, Copy takes the whole line including its newline, and the caret stays
                // at 8.
                edit.SetSel(8, 8);
                ide.Main.TB_Copy.PerformClick();
                Assert.Equal("second\n", Clipboard.GetText());
                Assert.Equal(8, edit.SelectionStart);
                // Offset 2 is inside "first", so Cut removes "first\n" and the text becomes
                // "second\nthird".
                edit.SetSel(2, 2);
                ide.Main.TB_Cut.PerformClick();
                Assert.Equal("second\nthird", edit.Text);
                Assert.Equal("first\n", Clipboard.GetText());
                // "second\n" is 7 characters long, so offset 7 is the start of "third". Pasting
                // the whole line there gives "second\nfirst\nthird".
                edit.SetSel(7, 7);
                Assert.True(ide.Main.TB_Paste.Enabled);
                ide.Main.TB_Paste.PerformClick();
                Assert.Equal("second\nfirst\nthird", edit.Text);
            });
        }

        [Fact]
        public void ZoomAndCaseMenus()
        {
            Scintilla edit = ide.NewEditor("say Hello now");
            ide.Ui(() =>
            {
                // Two Zoom In clicks make Zoom 2 and grow Font.Size by 2 points. Zoom Out takes it
                // back to 1, and Zoom 100% restores the starting size.
                float size = edit.Font.Size;
                ide.Item("Menu_ZoomIn").PerformClick();
                ide.Item("Menu_ZoomIn").PerformClick();
                Assert.Equal(2, edit.Zoom);
                Assert.Equal(size + 2, edit.Font.Size);
                ide.Item("Menu_ZoomOut").PerformClick();
                Assert.Equal(1, edit.Zoom);
                ide.Item("Menu_Zoom100").PerformClick();
                Assert.Equal(size, edit.Font.Size);

                // Offsets 4 to 9 select "Hello". The selection survives Upper, so Lower then acts
                // on the same five characters.
                edit.SetSel(4, 9);
                ide.Item("Menu_Upper").PerformClick();
                Assert.Equal("say HELLO now", edit.Text);
                Assert.Equal("HELLO", edit.SelectedText);
                ide.Item("Menu_Lower").PerformClick();
                Assert.Equal("say hello now", edit.Text);
            });
        }

        [Fact]
        public void IndentAndOutdentTheSelectedLines()
        {
            string text = "Uses \"Console\"\r\nDIM A AS STRING\r\nFunction Main() As Long\r\n    Sleep(1)\r\nEnd Function\r\n";
            Scintilla edit = ide.NewEditor(text);
            ide.Ui(() => edit.SetSel(edit.Lines[1].Position, edit.Lines[3].Position));
            ide.Click("Menu_Indent");
            ide.Pump(300);
            Assert.Equal(text.Replace("\nDIM", "\n\tDIM").Replace("\nFunction", "\n\tFunction"), ide.Ui(() => edit.Text));
            ide.Click("Menu_Outdent");
            ide.Pump(300);
            Assert.Equal(text, ide.Ui(() => edit.Text));
        }

        [Fact]
        public void EditorPopupMenuActsOnItsEditor()
        {
            Scintilla edit = ide.NewEditor("alpha beta");
            ide.Ui(() =>
            {
                // These Menu_ fields belong to the editor window's own popup menu, not to the main
                // form's menus.
                SubWin_CodeEdit window = G.ActiveEdit.Window;
                // Offsets 0 to 6 select "alpha " with its space, so Cut leaves "beta".
                edit.SetSel(0, 6);
                Ide.Field<ToolStripMenuItem>(window, "Menu_Cut").PerformClick();
                Assert.Equal("beta", edit.Text);
                Ide.Field<ToolStripMenuItem>(window, "Menu_Undo").PerformClick();
                Assert.Equal("alpha beta", edit.Text);
                Ide.Field<ToolStripMenuItem>(window, "Menu_SelectAll").PerformClick();
                Ide.Field<ToolStripMenuItem>(window, "Menu_Delete").PerformClick();
                Assert.Equal("", edit.Text);
                // The popup menu has to be the editor's context menu, or right-clicking would not
                // show it.
                Assert.Same(Ide.Field<ContextMenuStrip>(window, "EditPopupMenu"), edit.ContextMenuStrip);
            });
        }

        [Fact]
        public void EnterKeepsTheIndentOfTheLineAbove()
        {
            // The line above is indented by 8 spaces, yet the new line gets two tabs. The indent
            // is kept as a width and rewritten with tabs: 8 columns at 4 per tab gives 2 tabs.
            Scintilla edit = ide.NewEditor("Function Main()\n        x = 1");
            ide.Ui(() => edit.SetSel(edit.TextLength, edit.TextLength));
            Type("{ENTER}");
            Assert.Equal("Function Main()\n        x = 1\n\t\t", ide.Ui(() => edit.Text));
        }

        [Fact]
        public void CallTipShowsForAKnownCommandAfterParenthesisAndOnDwell()
        {
            Scintilla edit = ide.NewEditor("");
            // On a US keyboard layout "+9" types "(" and "+0" types ")". Opening the parenthesis
            // after Sleep shows the tip, and closing it hides the tip.
            Type("Sleep+9");
            Assert.StartsWith("Sleep (暂停)", ide.Ui(() => CallTip(edit)));
            Assert.Contains("Sleep(mSec)", ide.Ui(() => CallTip(edit)));
            Type("+0");
            Assert.Null(ide.Ui(() => CallTip(edit)));

            // The dwell handlers are called directly, as if the mouse came to rest over the word
            // and then moved away. The tip appears on the first call and is hidden on the second.
            ide.Ui(() => Ide.Call(G.ActiveEdit.Window, "Edit_DwellStart", edit, new DwellEventArgs(2, 0, 0)));
            Assert.StartsWith("Sleep (暂停)", ide.Ui(() => CallTip(edit)));
            ide.Ui(() => Ide.Call(G.ActiveEdit.Window, "Edit_DwellEnd", edit, new DwellEventArgs(2, 0, 0)));
            Assert.Null(ide.Ui(() => CallTip(edit)));
        }

        /// <summary>
        /// The text of the editor's call tip while it shows, else null.
        /// </summary>
        private static string CallTip(Scintilla edit)
        {
            Control tip = Ide.Field<Control>(Ide.Field<ToolTip>(edit, "callTip"), "tooltip_window");
            return tip.Visible ? tip.Text : null;
        }

        [Fact]
        public void AutocompleteListPutsTheChosenCommandInTheText()
        {
            // A label style change rebuilds the command tree, which fills the list again.
            ide.Ui(() => Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View3").PerformClick());
            // A second editor is made so the test can check that the chosen command goes only into
            // the focused one.
            Scintilla first = ide.NewEditor("");
            Scintilla second = ide.NewEditor("");
            ide.Ui(() =>
            {
                ((SubWin_CodeEdit)first.FindForm()).Activate();
                first.Focus();
            });
            // "Sl" must match exactly one command. The pump of 600 comes before the test looks for
            // the list.
            Type("x = Sl");
            ide.Pump(600);
            // The completion list is a ListBox on the main form; the first visible one is taken.
            ListBox list = ide.Ui(() => ide.Main.Controls.OfType<ListBox>().FirstOrDefault(l => l.Visible));
            Assert.NotNull(list);
            Assert.Equal(1, ide.Ui(() => list.Items.Count));
            // Enter replaces the typed "Sl" rather than appending to it, giving "x = Sleep". The
            // list must hide, and the other editor must stay empty.
            Type("{ENTER}");
            Assert.Equal("x = Sleep", ide.Ui(() => first.Text));
            Assert.Equal("", ide.Ui(() => second.Text));
            Assert.False(ide.Ui(() => list.Visible));
        }
    }
}

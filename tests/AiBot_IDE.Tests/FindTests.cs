/*
 * Drives the quick find bar and the find and replace window of a fresh editor in the shared IDE,
 * checking where the selection lands and what the search box and status labels show. Each test
 * makes its editor through Ide.NewEditor, then does all its clicks and asserts inside one Ui call
 * on the UI thread, so each click's handler has returned before the next assert. Options switched
 * on are switched off and the window hidden at the end, because the IDE stays up for the rest of
 * the collection.
 */
using System.Linq;
using System.Windows.Forms;
using ScintillaNET;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// Edit > Quick find, Find and Replace on the active editor.
    /// </summary>
    [Collection("IDE")]
    public class FindTests
    {
        private readonly Ide ide;

        public FindTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>
        /// Looks only at the window's direct child controls and matches the exact Text; First
        /// throws when none matches, which fails the test.
        /// </summary>
        private static T Find<T>(Form window, string text) where T : Control
        {
            return window.Controls.OfType<T>().First(c => c.Text == text);
        }

        [Fact]
        public void QuickFindStartsWithTheSelectionAndFollowsTheTyping()
        {
            Scintilla edit = ide.NewEditor("abc Beta abc beta");
            ide.Ui(() =>
            {
                // Selects Beta (positions 4 to 8), so the bar opens with it as its search text and
                // the selection stays at 4.
                edit.SetSel(4, 8);
                ide.Item("Menu_QuickFind").PerformClick();
                var bar = G.ActiveEdit.Window.QuickFind;
                Assert.True(bar.Visible);
                Assert.Equal("Beta", bar.txtFind.Text);
                Assert.Equal(4, edit.SelectionStart);

                // The bar searches as the text changes: from the selection at 4, the next "ab" is
                // the one at 9, not the one at 0.
                bar.txtFind.Text = "ab";
                Assert.Equal(9, edit.SelectionStart);
                Assert.Equal("ab", edit.SelectedText);
                // A text with no match leaves the last match selected.
                bar.txtFind.Text = "zzz";
                Assert.Equal("ab", edit.SelectedText);

                // The same menu item toggles the bar, so a second click hides it.
                ide.Item("Menu_QuickFind").PerformClick();
                Assert.False(bar.Visible);
            });
        }

        [Fact]
        public void FindDialogFindsNextWrapsAroundAndReportsNothingFound()
        {
            Scintilla edit = ide.NewEditor("one two one");
            ide.Ui(() =>
            {
                // The selected "one" becomes the dialog's search text.
                edit.SetSel(0, 3);
                ide.Main.TB_Find.PerformClick();
                Form window = G.ActiveEdit.Window.FindReplace.Window;
                Assert.True(window.Visible);
                Assert.Equal("查找", window.Text);
                TextBox what = window.Controls.OfType<TextBox>().First();
                Assert.Equal("one", what.Text);

                // From the first "one" at 0, the next match is at 8; a second click finds nothing
                // further, wraps to 0, and the last label reports the wrap.
                Find<Button>(window, "查找下一个").PerformClick();
                Assert.Equal(8, edit.SelectionStart);
                Find<Button>(window, "查找下一个").PerformClick();
                Assert.Equal(0, edit.SelectionStart);
                Assert.Contains("从头开始", window.Controls.OfType<Label>().Last().Text);

                // Searching backwards from 0 wraps round to the match at 8.
                Find<Button>(window, "查找上一个").PerformClick();
                Assert.Equal(8, edit.SelectionStart);

                // With case matching on, "ONE" matches nothing in the lower-case text, and the
                // last label names the text that was not found.
                what.Text = "ONE";
                Find<CheckBox>(window, "区分大小写").Checked = true;
                Find<Button>(window, "查找下一个").PerformClick();
                Assert.Equal("找不到 \"ONE\"。", window.Controls.OfType<Label>().Last().Text);
                Find<CheckBox>(window, "区分大小写").Checked = false;
                window.Hide();
            });
        }

        [Fact]
        public void ReplaceReplacesTheMatchAndReplaceAllEveryOne()
        {
            Scintilla edit = ide.NewEditor("cat\ncatalog cat");
            ide.Ui(() =>
            {
                // The caret at 0 makes the first find-next select the "cat" there.
                edit.SetSel(0, 0);
                ide.Main.TB_Replace.PerformClick();
                Form window = G.ActiveEdit.Window.FindReplace.Window;
                Assert.Equal("替换", window.Text);
                TextBox[] boxes = window.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "cat";
                boxes[1].Text = "dog";
                // Whole-word matching keeps the "cat" inside "catalog" from matching.
                Find<CheckBox>(window, "全字匹配").Checked = true;

                Find<Button>(window, "查找下一个").PerformClick();
                // Replace swaps the selected match and selects the next one: after "dog\n" (4
                // characters) and "catalog " (8), the last "cat" starts at 12.
                Find<Button>(window, "替换").PerformClick();
                Assert.Equal("dog\ncatalog cat", edit.Text);
                Assert.Equal(12, edit.SelectionStart);

                Find<Button>(window, "全部替换").PerformClick();
                Assert.Equal("dog\ncatalog dog", edit.Text);

                // The caret is at the end, yet replace all rewrites both matches, so it covers the
                // whole text and not just what follows the caret.
                edit.SetSel(edit.TextLength, edit.TextLength);
                boxes[0].Text = "d(o)g";
                // $1 takes the group (o), so each "dog" becomes "ox"; the last label reports how
                // many were replaced.
                boxes[1].Text = "$1x";
                Find<CheckBox>(window, "正则表达式").Checked = true;
                Find<Button>(window, "全部替换").PerformClick();
                Assert.Equal("ox\ncatalog ox", edit.Text);
                Assert.Equal("已替换 2 处。", window.Controls.OfType<Label>().Last().Text);
                Find<CheckBox>(window, "正则表达式").Checked = false;
                Find<CheckBox>(window, "全字匹配").Checked = false;
                window.Hide();
            });
        }
    }
}

// Stand-in for ScintillaNET (see Scintilla.cs): the lines, styles, margins, markers, event
// arguments and constants that the IDE names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    /// <summary>
    /// One line of the text: where it starts, where the next one starts (its line end included),
    /// its text and its indentation in columns (a tab counts to the next multiple of 4).
    /// </summary>
    public class Line
    {
        internal Line(string text, int position)
        {
            Position = position;
            Text = text;
        }

        public int Position { get; private set; }
        public string Text { get; private set; }

        public int EndPosition
        {
            get { return Position + Text.Length; }
        }

        /// <summary>
        /// The tab width is fixed at 4 columns in this stub, whereas ScintillaNET's
        /// Line.Indentation follows the control's tab width setting; for example, a space then a
        /// tab gives 1 / 4 * 4 + 4 = 4 here.
        /// </summary>
        public int Indentation
        {
            get
            {
                int columns = 0;
                foreach (char c in Text)
                {
                    if (c == ' ') columns++;
                    else if (c == '\t') columns = columns / 4 * 4 + 4;
                    else break;
                }
                return columns;
            }
        }
    }

    public class LineCollection : IEnumerable<Line>
    {
        private readonly Scintilla owner;

        internal LineCollection(Scintilla owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The owner's text is split anew on every Count, indexer or enumeration, so each Line
        /// keeps the text it had at that moment, unlike ScintillaNET's Line, which reads the
        /// control each time.
        /// </summary>
        private List<Line> Split()
        {
            string text = owner.Text;
            List<Line> lines = new List<Line>();
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    lines.Add(new Line(text.Substring(start, i + 1 - start), start));
                    start = i + 1;
                }
            }
            lines.Add(new Line(text.Substring(start), start));
            return lines;
        }

        public int Count
        {
            get { return Split().Count; }
        }

        public Line this[int index]
        {
            get { return Split()[index]; }
        }

        public IEnumerator<Line> GetEnumerator()
        {
            return Split().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Style
    {
        public const int Default = 32;

        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public bool Hotspot { get; set; }
        public StyleCase Case { get; set; }
        public string Font { get; set; } = "Verdana";
        public int Size { get; set; } = 8;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool FillLine { get; set; }
        public bool Underline { get; set; }
        public int Weight { get; set; } = 400;

        internal Style Copy()
        {
            return (Style)MemberwiseClone();
        }
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        public Style this[int index]
        {
            get
            {
                if (!styles.ContainsKey(index)) styles[index] = new Style();
                return styles[index];
            }
            internal set { styles[index] = value; }
        }

        internal void CopyDefaultToAll()
        {
            Style source = this[Style.Default];
            // Only styles already fetched get the copy, so an index first read afterwards comes
            // out as a fresh Style rather than a copy of the default, unlike the control, where
            // every style takes the default's attributes.
            foreach (int index in new List<int>(styles.Keys))
            {
                if (index != Style.Default) styles[index] = source.Copy();
            }
        }
    }

    public class Margin
    {
        public MarginType Type { get; set; }
        public bool Sensitive { get; set; }
        public uint Mask { get; set; }
        public Color BackColor { get; set; }
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        private readonly Dictionary<int, Margin> margins = new Dictionary<int, Margin>();

        public Margin this[int index]
        {
            get
            {
                if (!margins.ContainsKey(index)) margins[index] = new Margin();
                return margins[index];
            }
        }
    }

    public class Marker
    {
        public const uint MaskFolders = 0xFE000000;
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;

        private Color foreColor, backColor;

        public MarkerSymbol Symbol { get; set; }

        public void SetForeColor(Color color)
        {
            foreColor = color;
        }

        public void SetBackColor(Color color)
        {
            backColor = color;
        }
    }

    public class MarkerCollection
    {
        private readonly Dictionary<int, Marker> markers = new Dictionary<int, Marker>();

        public Marker this[int index]
        {
            get
            {
                if (!markers.ContainsKey(index)) markers[index] = new Marker();
                return markers[index];
            }
        }
    }

    public class CharAddedEventArgs : EventArgs
    {
        public CharAddedEventArgs(int ch)
        {
            Char = ch;
        }

        public int Char { get; private set; }
    }

    public class UpdateUIEventArgs : EventArgs
    {
    }

    public class DwellEventArgs : EventArgs
    {
        public DwellEventArgs(int position, int x, int y)
        {
            Position = position;
            X = x;
            Y = y;
        }

        public int Position { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
    }

    /// <summary>
    /// It is empty in this stub, unlike ScintillaNET, where it carries the clicked margin and
    /// position.
    /// </summary>
    public class MarginClickEventArgs : EventArgs
    {
    }

    public class AutoCSelectionEventArgs : EventArgs
    {
    }

    public enum Lexer { Null = 1, FreeBasic = 75 }
    public enum StyleCase { Mixed, Upper, Lower, Camel }
    public enum CaretStyle { Invisible, Line, Block }
    public enum MarginType { Symbol = 0, Number = 1 }
    public enum MarkerSymbol { Circle = 0, Bookmark = 31, CirclePlus = 18, CirclePlusConnected = 19, CircleMinus = 20, CircleMinusConnected = 21, VLine = 9, LCorner = 10, TCorner = 11 }
    [Flags]
    public enum FoldFlags { LineBeforeContracted = 4, LineAfterContracted = 16 }
    [Flags]
    public enum AutomaticFold { None = 0, Show = 1, Click = 2, Change = 4 }
    public enum IndentView { None, Real, LookForward, LookBoth }
    public enum Order { Presorted, PerformSort, Custom }
}

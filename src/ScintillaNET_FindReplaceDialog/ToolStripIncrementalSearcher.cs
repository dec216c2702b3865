using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog
{
    /// <summary>
    /// A ToolStrip version of the <see cref="IncrementalSearcher" /> control.
    /// </summary>
    public class ToolStripIncrementalSearcher : ToolStripControlHost
    {
        /// <summary>
        /// The <see cref="IncrementalSearcher" /> represented by this tool strip control.
        /// </summary>
        /// <returns>The <see cref="IncrementalSearcher" /> or null if it has not been created yet.</returns>
        public IncrementalSearcher Searcher
        {
            // The base constructor always hosts an IncrementalSearcher, so this cast returns that
            // instance.
            get { return Control as IncrementalSearcher; }
        }

        /// <summary>
        /// Gets or sets the <see cref="ScintillaNET.Scintilla" /> text area to be searched.
        /// </summary>
        /// <returns>The <see cref="ScintillaNET.Scintilla" /> text area this <see cref="ToolStripIncrementalSearcher" /> is searching.</returns>
        public ScintillaNET.Scintilla Scintilla
        {
            // Both accessors forward to the hosted searcher, so this object keeps no text area of
            // its own.
            get { return Searcher.Scintilla; }
            set { Searcher.Scintilla = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripIncrementalSearcher"/> class.
        /// </summary>
        public ToolStripIncrementalSearcher()
            : base(new IncrementalSearcher(true))
        {
        }
    }
}

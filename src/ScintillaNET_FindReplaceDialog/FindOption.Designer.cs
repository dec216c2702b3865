using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog
{
	public enum FindOption
	{
		WholeWord = 2,
		MatchCase = 4,
		WordStart = 1048576,
		RegularExpression = 2097152,
		Posix = 4194304
	}
}

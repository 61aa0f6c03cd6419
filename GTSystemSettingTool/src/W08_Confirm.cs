/*
 * Asks a question in a modal W10_Dialog with Yes and No buttons, optionally captioned, and returns
 * its result after disposing it; since Escape answers Cancel there, callers can get Cancel besides
 * Yes or No.
 */
using System.Windows.Forms;

namespace GTSystemSettingTool
{
	internal static class W08_Confirm
	{
		public static DialogResult Show(string message)
		{
			DialogResult result = DialogResult.No;
			using (W10_Dialog dialog = new W10_Dialog(message, GTButtons.YesNo))
			{
				result = dialog.ShowDialog();
			}
			return result;
		}

		public static DialogResult Show(string title, string message)
		{
			DialogResult result = DialogResult.No;
			using (W10_Dialog dialog = new W10_Dialog(title, message, GTButtons.YesNo))
			{
				result = dialog.ShowDialog();
			}
			return result;
		}
	}
}

/*
 * Shows a message in a modal OK-only dialog titled with the localized error caption.
 */
namespace GTSystemSettingTool
{
	internal static class W09_Error
	{
		public static void Show(string message)
		{
			using (W10_Dialog dialog = new W10_Dialog(GTI.LangFile.ERROR_TITLE, message, GTButtons.OK))
			{
				dialog.ShowDialog();
			}
		}
	}
}

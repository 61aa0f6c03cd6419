/*
 * Logs an exception, then shows a system error box, localized when language data is loaded.
 */
using System;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// システムエラー
    /// </summary>
    static class W99_SystemError
    {
        public static void Show(Exception ex)
        {
            Log.Write(ex.ToString());

            // 最後にエラーメッセージを表示
            if (GTI.LangFile != null)
            {
                MessageBox.Show(GTI.LangFile.SYS_ERROR, GTI.LangFile.SYS_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {

                // Used when GTI.LangFile is null, so the message needs no language data.
                MessageBox.Show("System Error!", "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

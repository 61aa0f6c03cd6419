/*
 * Button sets a dialog can show; W19 passes OK to W10_Dialog.
 */
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// ダイアログボタン設定
    /// </summary>
    public enum GTButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }
}

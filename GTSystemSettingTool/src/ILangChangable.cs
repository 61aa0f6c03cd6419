/*
 * Contract for windows that reapply their localized texts through SetLanguage.
 */
namespace GTSystemSettingTool
{
    /// <summary>
    /// 各種言語表示を実装するインターフェイス。
    /// </summary>
    interface ILangChangable
    {
        void SetLanguage();
    }
}

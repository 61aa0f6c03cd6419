namespace GTSystemSettingTool.CompareAndMerge
{
    /// <summary>
    /// コンペア&マージシステム共通クラス
    /// </summary>
    public static class CM
    {
        /// <summary>
        /// 取消ダイアログの確認状態
        /// </summary>
        /// <value>取消ダイアログが確認済みの場合にtrueを返します</value>
        public static bool IsSelfIdConfirm { get; set; }

        /// <summary>
        /// コンペアパターン
        /// </summary>
        public static CM_Common.eComparetePattern Pattern { get; set; }

        /// <summary>
        /// コンペア・マージ対象ターゲット1
        /// </summary>
        public static CM_Common.Target Target1 { get; set; }

        /// <summary>
        /// コンペア・マージ対象ターゲット2
        /// </summary>
        public static CM_Common.Target Target2 { get; set; }

        /// <summary>
        /// 親ウインドウ
        /// ロジックからメインフォームへアクセスする場合に利用してください
        /// </summary>
        /// <value>The main frm.</value>
        public static MainFrm_CompareteAndMerge MainFrm { get; set; }
    }
}

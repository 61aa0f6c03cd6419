namespace GTSystemSettingTool.Common
{
    #region 言語定義
    /// <summary>
    /// 対応言語取得
    /// </summary>
    public enum Lang
    {
        /// <summary>
        /// 日本語(0)
        /// </summary>
        Japanese,

        /// <summary>
        /// 英語(1)
        /// </summary>
        English,

        /// <summary>
        /// フランス語(2)
        /// </summary>
        French,

        /// <summary>
        /// ドイツ語(3)
        /// </summary>
        German,

        /// <summary>
        /// スペイン語(4)
        /// </summary>
        Spanish,

        /// <summary>
        /// オランダ語(5)
        /// </summary>
        Dutch,

        /// <summary>
        /// イタリア語(6)
        /// </summary>
        Italian,

        /// <summary>
        /// ノルウェー語(7)
        /// </summary>
        Norwegian,

        /// <summary>
        /// トルコ語(8)
        /// </summary>
        Turkish,

        /// <summary>
        /// フィンランド語(9)
        /// </summary>
        Finnish,

        /// <summary>
        /// 存在しない言語
        /// </summary>
        NONE,

        /// <summary>
        /// コンバート失敗
        /// </summary>
        ERR
    }
    #endregion
}

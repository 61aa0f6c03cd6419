namespace GTSystemSettingTool.GUIControls
{

    /// <summary>
    /// NFC ID、PIN等に共通するプロパティを定義します。
    /// </summary>
    internal interface IGTControl
    {
        /// <summary>
        /// 入力種別を取得または設定します。
        /// </summary>
        eInputType InputType { get; set; }
        /// <summary>
        /// 最大バイト数を取得します。
        /// </summary>
        int MaxByteLen { get; set; }

    }

    /// <summary>
    /// 入力で扱うデータ種別を表します。
    /// </summary>
    public enum eInputType
    {
        /// <summary>
        /// ASCII文字
        /// </summary>
        Ascii,
        /// <summary>
        /// 制約付きASCII文字
        /// </summary>
        RestrictedAscii,
        /// <summary>
        /// 数値
        /// </summary>
        Numeric,
        /// <summary>
        /// 施工者パスワード
        /// </summary>
        ContractorPINCode,
        /// <summary>
        /// 管理者パスワード
        /// </summary>
        ManagerPINCode,
        /// <summary>
        /// 部屋にでるパスワード
        /// </summary>
        AccessPinCode,
        /// <summary>
        /// 部屋番号
        /// </summary>
        RoomNo,
        /// <summary>
        /// 部屋名
        /// </summary>
        RoomName,
        /// <summary>
        /// リンク
        /// </summary>
        Link,
        /// <summary>
        /// リンク表示
        /// </summary>
        LinkDisp,
        /// <summary>
        /// グリーティングメッセージ
        /// </summary>
        GreetingMessage,
        /// <summary>
        /// サイト名
        /// </summary>
        SiteName,
        /// <summary>
        /// NFC ID。復号前に16進数とコロンに限定して入力を受け付けます。
        /// </summary>
        NfcId,
        /// <summary>
        /// IPアドレス（v4/v6）
        /// </summary>
        IPAddress,
        /// <summary>
        /// IPアドレス（v4）
        /// </summary>
        IPAddressIPv4,
        /// <summary>
        /// IPアドレス（v6）
        /// </summary>
        IPAddressIPv6,
        /// <summary>
        /// パスワード
        /// </summary>
        Password,
        /// <summary>
        /// ドメイン
        /// </summary>
        Domain,
        /// <summary>
        /// サーバ
        /// </summary>
        NtpServer
    }
}

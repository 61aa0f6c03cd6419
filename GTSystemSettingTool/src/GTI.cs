using System.Windows.Forms;
using System.Security.Cryptography;

namespace GTSystemSettingTool
{
    /// <summary>
    /// GTのグローバルインスタンスです
    /// </summary>
    public static class GTI
    {
        /// <summary>
        /// メイン画面へのアクセスを提供します
        /// </summary>
        public static FrmMain MainForm { get; set; }

        /// <summary>
        /// 言語ファイルへのアクセスを提供します
        /// </summary>
        public static Common.LangFile LangFile { get; set; }

        /// <summary>
        /// 環境設定ファイルへのアクセスを提供します
        /// </summary>
        public static Common.SystemIni SystemIni { get; set; }

        /// <summary>
        /// サイト構成データクラスへのアクセスを提供します
        /// </summary>
        public static Common.SiteConfig SiteConfig { get; set; }

        /// <summary>
        /// 認証クラスへのアクセスを提供します
        /// </summary>
        public static Common.Authorized Authorized { get; set; }

        /// <summary>
        /// ユニット内で使用しているデータリストクラスへのアクセスを提供します
        /// </summary>
        public static Common.UnitDataGroup UnitDataGroup { get; set; }
        /// <summary>
        /// Like the other members, this has no initializer. It reads 0 until assigned, and the
        /// reference properties read null, so SiteConfig must be set before SaveSiteConfigFile or
        /// IsUseMcx runs.
        /// </summary>
        public static int SessionId { get; set; }
    }
}

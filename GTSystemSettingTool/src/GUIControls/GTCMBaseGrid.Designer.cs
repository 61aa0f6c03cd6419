using System.Drawing;

namespace GTSystemSettingTool.GUIControls {
    public partial class GTCMBaseGrid : C1.Win.C1FlexGrid.C1FlexGrid {
        public const int LENGTH_PIN_CODE = 5;
        public const int LENGTH_NFCID = 20;
        public const int LENGTH_ACC_NOTE = 16;
        public const int LENGTH_ROOMNO = 6;                                 //部屋番号の長さ
        public const int LENGTH_RESIDNAME = 32;                             //部屋名の長さ
        public const int LENGTH_LINK_ID = 5;                                //リンクIDの長さ
        public const int LENGTH_BUILDNO = 4;                                //棟番号の長さ
        public const int LENGTH_MESSAGE = 160;                              //挨拶メッセージの長さ
        public const int LENGTH_SITENAME = 32;                              //住宅名の長さ
        public const int LENGTH_IPADDR = 39;                                //IPアドレスの長さ
        public const int LENGTH_NTPSERVER = 253;                            //NtpServerの長さ
        public const int LENGTH_PASSWORD = 32;                              //パスワードの長さ

        public const int COL_UNDO_WIDHT = 70;
        public const int COL_NO_WIDHT = 30;
        public const int COL_COPY_WIDHT = ROW_HEIGHT + 20;
        public const int ROW_HEIGHT = 40;
        public const int ROW_HEIGHT_ADJUST = ROW_HEIGHT / 2;
        public const int COL_CONST_UNDO = 0;
        public const int COL_CONST2 = 1;
        public const int ROW_CONST1 = 0;
        public const int ROW_CONST2 = 1;

        #region ***** Widht 3列表示 *****
        // 1COL 6列    ***** 計5列 *****
        private const int COL1_COLS_COUNT = 6;  //画面の列数
        public const int COL1_TARGET1 = 2;  //対象1の項目数
        public const int COL1_TARGET1_ITEM = 2;  //対象1の項目
        public const int COL1_COPY_LEFT = 3;  //左へコピー
        public const int COL1_COPY_RIGHT = 4;   //右へコピー
        public const int COL1_TARGET2 = 5;    //対象2の項目数
        public const int COL1_TARGET2_ITEM = 5;    //対象2の項目
        #endregion
        #region ***** Widht 5列表示 *****
        // 3COL 10     ***** 計27列 *****
        private const int COL3_COLS_COUNT = 10;  //画面の列数
        public const int COL3_TARGET1 = 2;  //対象1の項目数
        public const int COL3_TARGET1_ITEM1 = 2;  //対象1の項目1
        public const int COL3_TARGET1_ITEM2 = 3;  //対象1の項目2
        public const int COL3_TARGET1_ITEM3 = 4;  //対象1の項目3
        public const int COL3_COPY_LEFT = 5;  //左へコピー
        public const int COL3_COPY_RIGHT = 6;  //右へコピー
        public const int COL3_TARGET2 = 7;    //対象2の項目数
        public const int COL3_TARGET2_ITEM1 = 7;    //対象2の項目1
        public const int COL3_TARGET2_ITEM2 = 8;    //対象2の項目2
        public const int COL3_TARGET2_ITEM3 = 9;    //対象2の項目3
        #endregion
        #region 定数
        public enum eGridType {
            Default,
            Language,        //言語設定
            UserCode,        //利用者コード番号
            AccCodeFigure,   //キー図形
            AccCode,
            Residence,       //部屋情報
            Timer,           //起動時間
            Message,         //挨拶メッセージ
            Lift1,           //リフト１
            Lift2,           //リフト２
            Terminal_Guard,  //警備員用受付台
            Terminal_Entrance,   //玄関子機
            Building,        //建物属性
            Entrance,        //エントランスポーチ
            GuardInfo,       //警備情報
            NetWork,         //ネットワーク設定
            Schedule,        //スケジューラ設定
        }
        public enum eHeaderType {
            KeySingle_Col1,
            KeySingle_Col3,
            Free,
        }
        // The columns of the KeySingle_Col1 layout, as the schedule (eHeaderColumn) and message
        // (eMessageColIndex) screens name them.
        public enum eHeaderColumn {
            MARK = COL_CONST_UNDO,
            KEY = COL_CONST2,
            SETTING_1 = COL1_TARGET1,
            HEADER_COPY_LEFT_1 = COL1_COPY_LEFT,
            HEADER_COPY_RIGHT_2 = COL1_COPY_RIGHT,
            SETTING_2 = COL1_TARGET2,
        }
        public enum eMessageColIndex {
            Undo = COL_CONST_UNDO,
            KeyItem = COL_CONST2,
            LeftData = COL1_TARGET1,
            LeftCopy = COL1_COPY_LEFT,
            RightCopy = COL1_COPY_RIGHT,
            RightData = COL1_TARGET2,
        }
        public static readonly Color COLOR_NORMAL = Color.White;   //一致　
        public static readonly Color COLOR_ERR = Color.Red;  //エラー
        public static readonly Color COLOR_EMPTY = Color.DarkGray;  //該当親親貝なし
        public static readonly Color COLOR_DIFF = Color.Orange;     //相違
        public static readonly string STYLE_SAME = "Same";       //一致　
        public static readonly string STYLE_DIFF = "Diff";       //相違
        public static readonly string STYLE_EMPTY = "Empty";      //該当親子母なし
        public static readonly string STYLE_ERR = "Err";        //エラー
        public static readonly string STYLE_COPY = "Copy";       //コピー
        public static readonly string STYLE_UNDO_ON = "UndoOn";    //戻す　有効
        public static readonly string STYLE_UNDO_OFF = "UndoOff";   //戻す　無効
        public static readonly string STYLE_INVALID = "Invalid";    //セル無効
        //列名称
        public static readonly string COLNAME_ACC_CODE = "AccCode";     //キー用カードNo
        public static readonly string COLNAME_ACC_KIND = "AccKind";     //キー用カード属性
        public static readonly string COLNAME_ACC_NOTE = "AccNote";     //キー用メモ
        public static readonly string COLNAME_RESID_LINK = "LinkId";    //リンクID
        public static readonly string COLNAME_IPADDR = "IpAddress";    //IPアドレス
        //新住所DB対応 ↓
        public static readonly string COLNAME_ROOMNO = "RoomNo";         //部屋番号
        public static readonly string COLNAME_RESIDNAME = "ResidName";     //部屋名
        //新住所DB対応 ↑
        public static readonly string COLNAME_NUMERIC = "Numeric";        //数値入力欄 
        public static readonly string COLNAME_CHECK = "CheckBox";       //チェックボックス 
        //コピー
        public static readonly string COPY_LEFT = "<<";
        public static readonly string COPY_RIGHT = ">>";
        //チェックボックスの値
        public readonly string CHECKBOX_ON = "TRUE";
        public readonly string CHECKBOX_OFF = "FALSE";
        #endregion
    }
}

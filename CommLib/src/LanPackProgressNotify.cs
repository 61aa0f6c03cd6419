/*
 * Decodes a received progress report. SetPropertyFromData reads the data lines front to back from
 * a list copy and keeps each value as text. It reads one MCX line, then one line per
 * HEADER_RESULT_MKB entry, then one per HEADER_RESULT_DMB entry, then the progress line.
 * GetPacketLog depends on that parse, because the result arrays are null before it runs.
 */
using System;
using System.Collections.Generic;

namespace CommLib
{
    /// <summary>
    /// 進捗報告コマンドパケットクラス
    /// </summary>
    public class LanPackProgressNotify : LanPacket
    {
        #region プロパティ
        /// <summary>
        /// MCX-E240の進捗状態
        /// </summary>
        public String McxResult { get; private set; }

        /// <summary>
        /// MKBの進捗状態
        /// </summary>
        public String[] MkbResult { get; private set; }

        /// <summary>
        /// DMBの進捗状態
        /// </summary>
        public String[] DmbResult { get; private set; }

        /// <summary>
        /// 進捗状態(%)
        /// </summary>
        public string Progress { get; private set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// 進捗報告コマンド受信パケット作成
        /// </summary>
        /// <param name="id">セッションID</param>
        public LanPackProgressNotify(int id)
        {
            Cmd = PROGRESS_NOTIFY;
            SessionId = id;
            UserType = string.Empty;
            Code = string.Empty;
            Data = string.Empty;
            RcvCmd = null;
        }
        #endregion コンストラクタ

        #region Methods
        /// <summary>
        /// データをPacketクラスの属性に変換、格納
        /// </summary>
        /// <param name="data">受信データ</param>
        protected override void SetPropertyFromData(string[] data)
        {
            List<string> listData = new List<string>();
            listData.AddRange(data);

            //MCXの状態取得
            string[] vAry_temp = listData[0].Split(H_SEPALATER);
            McxResult = vAry_temp[1];
            // Dropping the MCX line makes the MKB block start at index 0 for the loop below.
            listData.Remove(listData[0]);

            //MKBの状態取得
            MkbResult = new string[HEADER_RESULT_MKB.Length];
            // For example, with five MKB headers and five DMB headers the data needs at least
            // twelve lines: MCX, five MKB, five DMB, then progress. Fewer lines make the list
            // indexer throw ArgumentOutOfRangeException.
            for (var i = 0; i < HEADER_RESULT_MKB.Length; i++)
            {
                vAry_temp = listData[i].Split(H_SEPALATER);
                MkbResult[i] = vAry_temp[1];
            }
            // The block is removed using the array's length, which equals the header count the
            // array was sized from.
            listData.RemoveRange(0, MkbResult.Length);

            //DMBの状態取得
            DmbResult = new string[HEADER_RESULT_DMB.Length];
            for (var i = 0; i < HEADER_RESULT_DMB.Length; i++)
            {
                vAry_temp = listData[i].Split(H_SEPALATER);
                DmbResult[i] = vAry_temp[1];
            }
            listData.RemoveRange(0, DmbResult.Length);

            //進捗状態取得
            vAry_temp = listData[0].Split(H_SEPALATER);
            // Progress is kept as the raw text after the separator, with no numeric conversion or
            // range check.
            Progress = vAry_temp[1];
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Rcv Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += string.Format("\t<MCX : {0}> \n", McxResult);
            for (int i = 0; i < MkbResult.Length; i++)
            {
                // Numbering starts at 2, so MkbResult[0] appears as MKB2 and DmbResult[0] as DMB2.
                text += string.Format("\t<MKB{0}: {1}>\n",  (i + 2).ToString(), MkbResult[i]);
            }
            for (int i = 0; i < DmbResult.Length; i++)
            {
                text += string.Format("\t<DMB{0}: {1}>\n", (i + 2).ToString(), DmbResult[i]);
            }
            text += string.Format("\t<Progress : {0}>\n", Progress);
            text += "---------------------------------------------------";
            return text;
        }
        #endregion Methods
    }
}

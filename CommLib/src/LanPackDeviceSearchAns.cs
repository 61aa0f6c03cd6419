/*
 * Decodes a device search answer into typed fields. SetPropertyFromData copies the received lines
 * into a list and consumes them in a fixed order, dropping each line or block after use so the
 * next field is always read from the front. The order is device id, IP address, MAC address,
 * firmware version, one line per MKB header, one per DMB header, then the BCXB line. GetPacketLog
 * reads these fields back, so it needs SetPropertyFromData to have run first; otherwise Mkb and
 * Dmb are null and their loops throw.
 */
using System;
using System.Collections.Generic;

namespace CommLib
{
    /// <summary>
    /// デバイス検索応答コマンドのパケットクラス
    /// </summary>
    public class LanPackDeviceSearchAns : LanPacket
    {
        #region プロパティ
        /// <summary>
        /// 機器ID
        /// </summary>
        public int McxId { get; private set; }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IpAddr { get; private set; }

        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddr { get; private set; }

        /// <summary>
        /// ファームバージョン
        /// </summary>
        public string FirmVer { get; private set; }

        /// <summary>
        /// オプションMKB装着状態
        /// </summary>
        public bool[] Mkb { get; private set; }

        /// <summary>
        /// オプションDMB装着状態
        /// </summary>
        public bool[] Dmb { get; private set; }

        /// <summary>
        /// BCXB装着状態
        /// </summary>
        public bool Bcxb { get; private set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// デバイス検索応答コマンド受信パケット作成
        /// </summary>
        /// <param name="id">セッションID</param>
        public LanPackDeviceSearchAns(int id)
        {
            Cmd = DEVICE_SEARCH_ANSWER;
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
        /// <param name="parmData">Data</param>
        protected override void SetPropertyFromData(string[] parmData)
        {
            string[] vAry_temp = null;

            List<string> vList_data = new List<string>();
            // Copying into a List lets consumed lines be removed without changing the caller's
            // array.
            vList_data.AddRange(parmData);

            vAry_temp = vList_data[0].Split(H_SEPALATER);
            // int.Parse throws FormatException when the text after the separator is not a whole
            // number.
            McxId = int.Parse(vAry_temp[1]);

            // Remove deletes the first element equal to the given string, which is index 0 itself,
            // so this always drops the front line.
            vList_data.Remove(vList_data[0]);

            // Unlike the separator-based fields, the IP and MAC lines are cut at a fixed position.
            // Everything from index 10 onward (11 for MAC) is kept and upper-cased, and a line
            // shorter than that start index throws ArgumentOutOfRangeException.
            IpAddr = vList_data[0].Substring(10).ToUpper();  //Server IP Address
            vList_data.Remove(vList_data[0]);

            MacAddr = vList_data[0].Substring(11).ToUpper(); //Server Mac Address
            vList_data.Remove(vList_data[0]);

            vAry_temp = vList_data[0].Split(H_SEPALATER);
            FirmVer = vAry_temp[1]; //Server Firm Version
            vList_data.Remove(vList_data[0]);

            // The number of MKB flags comes from HEADER_SYSINFO_MKB, not from the data. A flag is
            // true only when its value equals TARGET_ON exactly, so any other text, including a
            // different letter case, gives false.
            Mkb = new bool[HEADER_SYSINFO_MKB.Length]; 
            for (var i = 0; i < HEADER_SYSINFO_MKB.Length; i++)
            {
                vAry_temp = vList_data[i].Split(H_SEPALATER);
                Mkb[i] = vAry_temp[1].Equals(TARGET_ON);
            }
            // RemoveRange drops the whole MKB block at once so the DMB loop can again index from
            // 0.
            vList_data.RemoveRange(0, HEADER_SYSINFO_MKB.Length);

            Dmb = new bool[HEADER_SYSINFO_DMB.Length];
            for (int i = 0; i < HEADER_SYSINFO_DMB.Length; i++)
            {
                vAry_temp = vList_data[i].Split(H_SEPALATER);
                Dmb[i] = vAry_temp[1].Equals(TARGET_ON);
            }
            vList_data.RemoveRange(0, HEADER_SYSINFO_DMB.Length);

            vAry_temp = vList_data[0].Split(H_SEPALATER);
            // Any lines after the BCXB line are ignored.
            Bcxb = vAry_temp[1].Equals(TARGET_ON);
        }

        /// <summary>
        /// LOG用(Info level)
        /// </summary>
        /// <returns>log</returns>
        public override string GetPacketLog()
        {
            string text = string.Format("[Rcv Command ] {0} \n", Cmd);
            text += string.Format("\t<SessionId : {0}>\n ", SessionId.ToString());
            text += string.Format("\t<MCX ID : {0}> \n", McxId.ToString());
            text += string.Format("\t<IP Address : {0}> \n", IpAddr);
            text += string.Format("\t<MAC Address : {0} \n", MacAddr);
            text += string.Format("\t<Firm Ver : {0} \n", FirmVer);
            for (int i = 0; i < Mkb.Length; i++)
            {
                // Numbering starts at 2, so Mkb[0] is logged as MKB2 and Dmb[0] as DMB2.
                text += string.Format("\t<MKB{0}: {1} \n", (i + 2).ToString(), Mkb[i] ? TARGET_ON : TARGET_OFF);
            }
            for (int i = 0; i < Dmb.Length; i++)
            {
                text += string.Format("\t<DMB{0}: {1} \n", (i + 2).ToString(), Dmb[i] ? TARGET_ON : TARGET_OFF);
            }
            text += string.Format("\t<BCXB : {0} \n", Bcxb ? TARGET_ON : TARGET_OFF);
            text += "---------------------------------------------------";
            return text;
        }
        #endregion Methods
    }
}

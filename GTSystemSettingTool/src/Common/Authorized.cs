/*
 * Keeps in memory which terminals of a site have been unlocked by password, and under which edit
 * authority. InitializeEditModeAuth builds one of two flag tables, chosen by
 * GTI.SiteConfig.SiteSystem: a single-site table, or a 32-entry table with one entry per MCX.
 * GetIsAuthenticated, TerminalAuth and SetTerminalAuthenticated all index that table, so they must
 * run after it. TerminalAuth reads the terminal's password file under GTI.SiteConfig.SiteFolder
 * and takes the line for the current Authority. On a match it sets the flag that
 * GetIsAuthenticated later reads. SetTerminalAuthenticated sets a flag without checking any file.
 */
using System;
using System.IO;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    public class Authorized
    {
        /// <summary>
        /// Chooses which line of a password file TerminalAuth matches: the MANAGER_CODE line or the
        /// CONTRACTOR_CODE line.
        /// </summary>
        public enum eEditAuthority
        {
            MANAGER = 0,
            CONTRACTOR = 1,
        };

        /// <summary>IP version of a unit's network setting (the IPv4/IPv6 combo index).</summary>
        public enum eIpVersion
        {
            V4 = 0,
        };

        /// <summary>Time zone of a unit: the index of its NETWORK_NTP_TIME_ZONE_n text, less one.</summary>
        public enum eTimeZone
        {
            日本とその他Asia = 77,
        };

        /// <summary>
        /// Sizes for the multi-site table: 32 entries, each with 3 MKB flags and 15 DMB flags.
        /// Multi-site lookups subtract 2 from the number GTICommonFunc.AbstractionInt returns, so
        /// MKB numbers 2 to 4 and DMB numbers 2 to 16 fit.
        /// </summary>
        private const int MKB_MAXIMUM_MULTIPUL_BCXB = 3;
        private const int DMB_MAXIMUM_MULTIPUL_BCXB = 15;
        private const int MCX_MAXIMUM_MULTIPUL = 32;

        /// <summary>
        /// Sizes for a single site, where lookups subtract 1. MKB numbers 1 to 4 and DMB numbers 1
        /// to 16 fit; any other number throws IndexOutOfRangeException.
        /// </summary>
        private const int MKB_MAXIMUM_SINGLE_BCXB = 4;
        private const int DMB_MAXIMUM_SINGLE_BCXB = 16;

        /// <summary>
        /// A fixed-length flag array; every flag starts false, and an index outside 0..Length-1
        /// throws.
        /// </summary>
        private class MkbArray
        {
            private bool[] mMKB;
            public bool this[int i]
            {
                get { return mMKB[i]; }
                set { mMKB[i] = value; }
            }
            public MkbArray(int i)
            {
                mMKB = new bool[i];
            }

            public int Length
            {
                get { return mMKB.Length; }
            }
        }

        private class DmbArray
        {
            private bool[] mDMB;
            public bool this[int i]
            {
                get { return mDMB[i]; }
                set { mDMB[i] = value; }
            }
            public DmbArray(int i)
            {
                mDMB = new bool[i];
            }

            public int Length
            {
                get { return mDMB.Length; }
            }
        }

        /// <summary>
        /// Flags for a single site: one for MCX, one for BCXB, and per-number MKB and DMB arrays,
        /// all false when created.
        /// </summary>
        private class SingleSiteAuth
        {
            public bool MCX { get; set; }
            public bool BCXB { get; set; }
            public MkbArray MKB { get; set; }
            public DmbArray DMB { get; set; }

            public SingleSiteAuth()
            {
                this.MCX = false;
                this.BCXB = false;
                this.MKB = new MkbArray(MKB_MAXIMUM_SINGLE_BCXB);
                this.DMB = new DmbArray(DMB_MAXIMUM_SINGLE_BCXB);
            }
        }

        /// <summary>
        /// Same shape as SingleSiteAuth but with one fewer MKB slot and one fewer DMB slot; the
        /// multi-site table holds one per MCX.
        /// </summary>
        private class McxAuth
        {
            public bool MCX { get; set; }
            public bool BCXB { get; set; }
            public MkbArray MKB { get; set; }
            public DmbArray DMB { get; set; }

            public McxAuth()
            {
                this.MCX = false;
                this.BCXB = false;
                this.MKB = new MkbArray(MKB_MAXIMUM_MULTIPUL_BCXB);
                this.DMB = new DmbArray(DMB_MAXIMUM_MULTIPUL_BCXB);
            }
        }

        private class MultiSiteAuth
        {
            private McxAuth[] mMCX;
            public McxAuth this[int i]
            {
                get { return mMCX[i]; }
                set { mMCX[i] = value; }
            }

            /// <summary>
            /// Builds 32 entries, each with its own fresh flags, so MCX numbers 1 to 32 map to
            /// indices 0 to 31.
            /// </summary>
            public MultiSiteAuth()
            {
                mMCX = new McxAuth[MCX_MAXIMUM_MULTIPUL];
                for (int i = 0; i < MCX_MAXIMUM_MULTIPUL; i++)
                {
                    mMCX[i] = new McxAuth();
                }
            }

            /// <summary>
            /// マルチプル対応外部連動盤で使用
            /// </summary>
            /// <param name="i">配列数</param>
            public MultiSiteAuth(int i)
            {
                // Every slot is filled, so indexing 0..i-1 never returns null.
                mMCX = new McxAuth[i];
                for (int j = 0; j < i; j++)
                {
                    mMCX[j] = new McxAuth();
                }
            }

            public int Length
            {
                get { return mMCX.Length; }
            }
        }

        /// <summary>
        /// Defaults to MANAGER; setting it through SetEditMode adds the range check.
        /// </summary>
        public eEditAuthority Authority { get; set; }

        /// <summary>
        /// After InitializeEditModeAuth exactly one of these is non-null. Both are null until then,
        /// so the lookup methods throw NullReferenceException if called earlier.
        /// </summary>
        private SingleSiteAuth AuthSingleSite { get; set; }
        private MultiSiteAuth AuthMultiSite { get; set; }

        /// <summary>
        /// Separates the key from the password within each line of a password file.
        /// </summary>
        private const char SEPARATER = '\t';
        private const string CONTRACTOR_CODE = "CONTRACTOR_CODE";
        private const string MANAGER_CODE = "MANAGER_CODE";

        public Authorized()
        {
            Authority = eEditAuthority.MANAGER;
            this.AuthSingleSite = null;
            this.AuthMultiSite = null;
        }

        /// <summary>
        /// モード設定画面　アプリ起動時に初期化
        /// </summary>
        public void InitializeEditModeAuth()
        {
            // Any system value other than SINGLE builds the multi-site table. Calling this again
            // discards every flag set so far.
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.SINGLE)
            {
                this.AuthSingleSite = new SingleSiteAuth();
                this.AuthMultiSite = null;
            }
            else
            {
                this.AuthMultiSite = new MultiSiteAuth();
                this.AuthSingleSite = null;
            }
        }

        /// <summary>
        /// 編集モード設定
        /// </summary>
        /// <param name="mode">0:管理、1:工事</param>
        public void SetEditMode(int mode)
        {
            // Only 0 (MANAGER) and 1 (CONTRACTOR) pass; any other int throws and Authority keeps
            // its value.
            if (Enum.IsDefined(typeof(eEditAuthority), mode))
            {
                this.Authority = (eEditAuthority)mode;
            }
            else
            {
                throw new Exception("Authority int->Authorized.eEditAuthority(Enum) Cast Err");
            }
        }

        /// <summary>
        /// パスワード認証　端末別
        /// </summary>
        /// <param name="mcx"></param>
        /// <param name="terminal"></param>
        /// <returns></returns>
        public bool GetIsAuthenticated(string mcx, string terminal)
        {
            bool result = false;
            int num = -1;

            // マルチプルのとき
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                //MCXの番号でフィルタリング
                int i = GTICommonFunc.AbstractionInt(mcx) - 1;

                // The MCX index i is the number taken from mcx, less one, so MCX 1 reads entry 0.
                // The label checks run in order, and the first label found in terminal wins.
                if (terminal.Contains(GTI.LangFile.LBL_MCX))
                {
                    result = AuthMultiSite[i].MCX;
                }
                else if (terminal.Contains(GTI.LangFile.LBL_MKB))
                {
                    // Subtracts 2 to match the shorter multi-site arrays, so an MKB numbered 2
                    // reads MKB[0].
                    num = GTICommonFunc.AbstractionInt(terminal) - 2;
                    result = AuthMultiSite[i].MKB[num];
                }
                else if (terminal.Contains(GTI.LangFile.LBL_DMB) || terminal.Contains(GTI.LangFile.LBL_DMB_DB))
                {
                    num = GTICommonFunc.AbstractionInt(terminal) - 2;
                    result = AuthMultiSite[i].DMB[num];
                }
                else if (terminal.Contains(GTI.LangFile.LBL_BCXB))
                {
                    result = AuthMultiSite[i].BCXB;
                }
                else
                {
                    throw new Exception("Err Terminal Auth [Terminal Name].");
                }
            }
            // シングルのとき
            else
            {
                // Here MCX is tested last, after MKB, DMB and BCXB; terminal text that matches no
                // label throws.
                if (terminal.Contains(GTI.LangFile.LBL_MKB))
                {
                    // Subtracts 1, so MKB 1 reads MKB[0].
                    num = GTICommonFunc.AbstractionInt(terminal) - 1;
                    result = AuthSingleSite.MKB[num];
                }
                else if (terminal.Contains(GTI.LangFile.LBL_DMB) || terminal.Contains(GTI.LangFile.LBL_DMB_DB))
                {
                    num = GTICommonFunc.AbstractionInt(terminal) - 1;
                    result = AuthSingleSite.DMB[num];
                }
                else if (terminal.Contains(GTI.LangFile.LBL_BCXB))
                {
                    result = AuthSingleSite.BCXB;
                }
                else if (terminal.Contains(GTI.LangFile.LBL_MCX))
                {
                    result = AuthSingleSite.MCX;
                }
                else
                {
                    throw new Exception("Err Terminal Auth [Terminal Name].");
                }
            }
            // false only means the flag is unset; unknown terminal names throw instead.
            return result;
        }

        /// <summary>
        /// 認証取得処理
        /// 認証エリアかつ認証成功したら各画面で呼び出される
        /// </summary>
        /// <param name="mcx"></param>
        /// <param name="terminal"></param>
        /// <param name="pass"></param>
        /// <returns></returns>
        public bool TerminalAuth(string mcx, string terminal, string pass)
        {
            // 戻り値　true:認証成功 false:認証失敗
            bool result = false;

            string password = null;
            string path = null;
            string readPass = null;
            // Authority picks the key, so the manager line and the contractor line of the same
            // file are checked separately.
            string editMode = (Authority == eEditAuthority.CONTRACTOR) ? CONTRACTOR_CODE : MANAGER_CODE;

            // 　編集マークを消去
            terminal = terminal.Replace(LangFile.EDIT_MARK, "");

            // Builds the file name from the terminal text. For DMB texts, LBL_DMB_DB is swapped
            // for "DMB" so both share one file. MKB keeps its full text including the number, and
            // MCX uses only the label. Anything else falls to the BCXB file, so no text is
            // rejected at this step.
            if (terminal.Contains(GTI.LangFile.LBL_DMB))
            {
                // DMBはDMBDB設定と共通
                password = terminal.Replace(GTI.LangFile.LBL_DMB_DB, "DMB") + LangFile.EXTENSION;
            }
            else if (terminal.Contains(GTI.LangFile.LBL_MKB))
            {
                password = terminal + LangFile.EXTENSION;
            }
            else if (terminal.Contains(GTI.LangFile.LBL_MCX))
            {
                password = GTI.LangFile.LBL_MCX + LangFile.EXTENSION;
            }
            else
            {
                password = GTI.LangFile.LBL_BCXB + LangFile.EXTENSION;
            }

            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                string m = (GTICommonFunc.AbstractionInt(mcx)).ToString();
                // Multi-site files sit in a per-MCX subfolder, named by the MCX label followed by
                // the number taken from mcx.
                path = Path.Combine(GTI.SiteConfig.SiteFolder, GTI.LangFile.LBL_MCX + m, password);
            }
            else
            {
                path = Path.Combine(GTI.SiteConfig.SiteFolder, password);
            }

            // PASS読み込み
            using (StreamReader sr = new StreamReader(path))
            {
                // Reads every line, and if several lines carry the key, the last one wins. A
                // missing file or folder makes the StreamReader constructor throw, and that
                // exception reaches the caller.
                while (!sr.EndOfStream)
                {
                    // Each line reads key, tab, password: readPwInfo[0] is the key and
                    // readPwInfo[1] the password.
                    string[] readPwInfo = sr.ReadLine().Split(SEPARATER);

                    if (readPwInfo[0].CompareTo(editMode) == 0)
                    {
                        readPass = readPwInfo[1];
                    }
                }
            }

            // PASS認証
            if (pass.Equals(readPass))
            {
                // Reached only when pass equals the stored text exactly (an ordinal,
                // case-sensitive match). If no line had the key, readPass stays null and the check
                // fails.
                result = true;
            }

            //認証結果OKでDMB2等の場合
            if (result)
            {
                // Records the success with the same index rules as GetIsAuthenticated. A later
                // lookup for this terminal returns true until InitializeEditModeAuth runs again.
                int num = -1;

                // マルチプルのとき
                if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
                {
                    // MCXの番号でフィルタリング
                    int i = GTICommonFunc.AbstractionInt(mcx) - 1;

                    if (terminal.Contains(GTI.LangFile.LBL_MCX))
                    {
                        AuthMultiSite[i].MCX = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_MKB))
                    {
                        num = GTICommonFunc.AbstractionInt(terminal) - 2;
                        AuthMultiSite[i].MKB[num] = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_DMB) || terminal.Contains(GTI.LangFile.LBL_DMB_DB))
                    {
                        num = GTICommonFunc.AbstractionInt(terminal) - 2;
                        AuthMultiSite[i].DMB[num] = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_BCXB))
                    {
                        AuthMultiSite[i].BCXB = true;
                    }
                    else
                    {
                        throw new Exception("Err Terminal Auth [Terminal Name].");
                    }
                }
                //シングルのとき
                else
                {
                    // As in the lookups, single-site numbers drop by 1 and MCX is tested last.
                    if (terminal.Contains(GTI.LangFile.LBL_MKB))
                    {
                        num = GTICommonFunc.AbstractionInt(terminal) - 1;
                        AuthSingleSite.MKB[num] = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_DMB) || terminal.Contains(GTI.LangFile.LBL_DMB_DB))
                    {
                        num = GTICommonFunc.AbstractionInt(terminal) - 1;
                        AuthSingleSite.DMB[num] = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_BCXB))
                    {
                        AuthSingleSite.BCXB = true;
                    }
                    else if (terminal.Contains(GTI.LangFile.LBL_MCX))
                    {
                        AuthSingleSite.MCX = true;
                    }
                    else
                    {
                        throw new Exception("Err Terminal Auth [Terminal Name].");
                    }
                }
            }

            // Only the in-memory flag changes; the password file is never written.
            return result;
        }

        /// <summary>
        /// 端末を認証済みに設定する
        /// </summary>
        /// <param name="mcx"></param>
        /// <param name="termnal"></param>
        public void SetTerminalAuthenticated(string mcx, string termnal)
        {
            // Stays 0 for BCXB in either system and for MCX on a single site, since those flags
            // take no index.
            int num = 0;

            //MCXまたはBCXBの場合、番号選択ができず、ともに値が1で固定のための処置
            if ((!termnal.Contains(GTI.LangFile.LBL_BCXB)) && (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL || !termnal.Contains(GTI.LangFile.LBL_MCX)))
            {
                // BCXB、MCXのIDを1で指定してあるので、BCXB以外のとき
                num = GTICommonFunc.AbstractionInt(termnal) - 1;
            }

            // Turns the DMB_DB label into the DMB label so both names set the DMB flags; num has
            // already been taken from the original text.
            if (termnal.Contains(GTI.LangFile.LBL_DMB_DB)) // DMBの場合のみ番号を含んでいる
            {
                termnal = termnal.Replace(GTI.LangFile.LBL_DMB_DB, GTI.LangFile.LBL_DMB);
            }

            // 外部連動盤切替設定を使用する:パス認証DMB等のとき
            if (GTI.SiteConfig.SiteSystem == SiteConfig.eSiteSystem.MULTIPUL)
            {
                // MCXの番号でフィルタリング
                int i = GTICommonFunc.AbstractionInt(mcx) - 1;

                // This second decrement makes the total offset 2, matching the multi-site lookups,
                // so DMB 3 sets DMB[1]. For BCXB, num goes to -1 but is never used.
                num--;
                if (termnal.Contains(GTI.LangFile.LBL_MCX))
                {
                    AuthMultiSite[i].MCX = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_MKB))
                {
                    AuthMultiSite[i].MKB[num] = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_DMB) || termnal.Contains(GTI.LangFile.LBL_DMB_DB))
                {
                    AuthMultiSite[i].DMB[num] = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_BCXB))
                {
                    AuthMultiSite[i].BCXB = true;
                }
                else
                {
                    throw new Exception("Err Terminal Auth [Terminal Name].");
                }
            }
            // 単独システムを使用するのでフィルタリングなし
            else
            {
                // A single site keeps the offset of 1, so MKB 1 sets MKB[0].
                if (termnal.Contains(GTI.LangFile.LBL_MKB))
                {
                    AuthSingleSite.MKB[num] = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_DMB) || termnal.Contains(GTI.LangFile.LBL_DMB_DB))
                {
                    AuthSingleSite.DMB[num] = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_BCXB))
                {
                    AuthSingleSite.BCXB = true;
                }
                else if (termnal.Contains(GTI.LangFile.LBL_MCX))
                {
                    AuthSingleSite.MCX = true;
                }
                else
                {
                    throw new Exception("Err Terminal Auth [Terminal Name].");
                }
            }
        }

    }
}

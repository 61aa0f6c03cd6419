/*
 * Hosts an IPv4 entry (a GTIPv4 with four boxes) and an IPv6 entry (one GTTextBox) at nearly the
 * same spot, and shows only the one that matches IPVer. The constructor points m_Ipv4TextBoxList
 * at the GTIPv4's own box list, so the check, coloring and clearing methods here act directly on
 * the boxes inside IPv4. ToString, SetColor and the visibility switch follow IPVer, while Init
 * clears both entries regardless.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    public class GTIPAdress : UserControl
    {
        #region メンバー変数
        /// <summary>IPバージョンを管理します。</summary>
        private eIpVer m_IPVer;

        /// <summary>IPv4の際の各値を管理します。</summary>
        private List<GTTextBox> m_Ipv4TextBoxList = new List<GTTextBox>();

        private IContainer components;

        /// <summary>IPv6入力欄</summary>
        public GTTextBox IPv6;

        /// <summary>IPv4入力欄</summary>
        public GTIPv4 IPv4;
        #endregion

        #region プロパティ
        /// <summary>
        /// IPv4 or IPv6を設定または取得します。
        /// </summary>
        [Category("表示")]
        [Description("IPバージョンを設定または取得します")]
        [Browsable(true)]
        public eIpVer IPVer
        {
            get
            {
                // Defaults to IPv4; until the setter runs, SetVisbleContent has not been called,
                // so both children keep their default visibility.
                return this.m_IPVer;
            }
            set
            {
                this.m_IPVer = value;
                // Switches visibility immediately, even when the value is unchanged.
                this.SetVisbleContent();
            }
        }

        /// <summary>
        /// IPv4の数値リストを取得します。
        /// </summary>
        [Description("IPv4の数値リストを取得します")]
        [Browsable(false)]
        public List<GTTextBox> IPv4TextList
        {
            get
            {
                // Returns the shared list, so changes to it also change GTIPv4's list.
                return m_Ipv4TextBoxList;
            }
        }

        /// <summary>IPバージョンを表すenum値</summary>
        public enum eIpVer
        {
            /// <summary>IPv4</summary>
            IPv4,

            /// <summary>IPv6</summary>
            IPv6
        };

        #endregion

        #region コンストラクタ
        /// <summary>
        /// GTIPAdressクラスの新しいインスタンスを初期化します。
        /// </summary>
        public GTIPAdress()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the IPv4 control whose list is read
            // here.
            this.SetMemberTextBox();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// メンバテキストボックスを設定します。
        /// </summary>
        private void SetMemberTextBox()
        {
            // Replaces the initial empty list with the same list instance GTIPv4 holds, not a
            // copy.
            this.m_Ipv4TextBoxList = this.IPv4.TxtList;
        }

        /// <summary>
        ///  表示される内容を設定します。
        /// </summary>
        private void SetVisbleContent()
        {
            if (IPVer == eIpVer.IPv4)
            {
                this.IPv4.Visible = true;
                this.IPv6.Visible = false;
            }
            else
            {
                this.IPv6.Visible = true;
                this.IPv4.Visible = false;
            }
        }

        /// <summary>
        /// 選択している形式で文字列に変換します。
        /// </summary>
        /// <returns>IPアドレス</returns>
        public override string ToString()
        {
            string result = null;

            // Chooses by IPVer. An incomplete IPv4 entry yields an empty
            // string.
            if (IPVer == eIpVer.IPv4)
            {
                result = IPv4.ToString();
            }
            else
            {
                result = IPv6.Text;
            }

            return result;
        }

        /// <summary>
        /// IPアドレスがセットされているかチェックします。
        /// </summary>
        /// <param name="checkAll">全てチェックするかどうか</param>
        /// <returns>true...所定の条件でセットされている</returns>
        public bool CheckIPv4InstIpAddress(bool checkAll)
        {
            // The count assumes four boxes. With checkAll false, the entry passes when all four
            // are filled or all four are empty; with checkAll true, it passes only when all four
            // are filled.
            bool checkResult = false;

            //全桁が未入力のチェック
            int unInputCount = 0;

            foreach (GTTextBox txt in m_Ipv4TextBoxList)
            {
                if (string.IsNullOrEmpty(txt.Text))
                {
                    unInputCount++;
                }
            }

            if (!checkAll)
            {
                if (unInputCount == 0 || unInputCount == 4)
                {
                    checkResult = true;
                }
            }
            else
            {
                if (unInputCount == 0)
                {
                    checkResult = true;
                }
            }

            //背景色を設定
            foreach (GTTextBox txt in m_Ipv4TextBoxList)
            {
                // On failure only the empty boxes turn red and the filled ones reset; on success
                // every box resets. For 192, 168, empty, empty the count is 2, which fails in both
                // modes, so boxes 3 and 4 turn red. Color.Empty returns a control to its default
                // background.
                if (!checkResult && string.IsNullOrEmpty(txt.Text))//文字数チェック
                {
                    txt.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    txt.BackColor = System.Drawing.Color.Empty;
                }
            }
            return checkResult;
        }

        public void SetColor(System.Drawing.Color color)
        {
            // Only the entry for the current IPVer is colored; the hidden one keeps its color.
            if (IPVer == eIpVer.IPv4)
            {
                foreach (GTTextBox txt in m_Ipv4TextBoxList)
                {
                    txt.BackColor = color;
                }
            }
            else
            {
                IPv6.BackColor = color;
            }
        }

        /// <summary>
        /// 入力内容を初期化
        /// </summary>
        public void Init()
        {
            // Clears both entries whatever IPVer is, and leaves IPVer unchanged.
            foreach (GTTextBox txt in m_Ipv4TextBoxList)
            {
                txt.Text = string.Empty;
                txt.BackColor = System.Drawing.Color.Empty;
            }

            this.IPv6.Text = string.Empty;
            this.IPv6.BackColor = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.IPv4 = new GTIPv4();
            this.IPv6 = new GTTextBox();
            this.SuspendLayout();
            // 
            // IPv4
            // 
            this.IPv4.AutoSize = true;
            this.IPv4.Location = new System.Drawing.Point(2, 1);
            this.IPv4.Name = "IPv4";
            this.IPv4.Size = new System.Drawing.Size(358, 25);
            this.IPv4.TabIndex = 0;
            // 
            // IPv6
            // 
            this.IPv6.InputType = eInputType.IPAddressIPv6;
            this.IPv6.Location = new System.Drawing.Point(3, 4);
            this.IPv6.Name = "IPv6";
            this.IPv6.Size = new System.Drawing.Size(357, 19);
            this.IPv6.TabIndex = 1;
            // 
            // GTIPAdress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.IPv6);
            this.Controls.Add(this.IPv4);
            this.Name = "GTIPAdress";
            this.Size = new System.Drawing.Size(363, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

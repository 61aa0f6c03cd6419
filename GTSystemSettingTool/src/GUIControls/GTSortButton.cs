/*
 * A Button that cycles through a list of captions. SortIndex selects one of the Texts entries,
 * clamps out-of-range indexes and shows the chosen entry as the button's text.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 値ごとにチェンジするボタン
    /// </summary>
    public class GTSortButton : Button
    {
        /// <summary>
        /// ソートボタンのインデックス
        /// </summary>
        private int m_index;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ソートボタンのインデックス
        /// </summary>
        public int SortIndex
        {
            get
            {
                return m_index;
            }
            set
            {
                // The index is clamped rather than rejected. With three texts, -1 becomes 0 and 5
                // becomes 2. Texts must hold at least one entry here, or the lookup below has no
                // valid index.
                if (value < 0)
                {
                    this.m_index = 0;
                }
                else if (this.Texts.Length - 1 < value)
                {
                    this.m_index = this.Texts.Length - 1;
                }
                else
                {
                    this.m_index = value;
                }
                
                // The caption always follows the index, so changing SortIndex changes the
                // displayed text.
                this.Text = Texts[this.m_index];
            }
            
        }

        /// <summary>
        /// ボタンテキストの集まり
        /// </summary>
        public string[] Texts
        {
            get
            {
                return this.m_Texts;
            }
            set
            {
                // The first entry is shown, but the stored index is not reset, so SortIndex and
                // Text can differ until SortIndex is set again. A null or empty array leaves the
                // caption as it was.
                this.m_Texts = value;
                if (value != null && value.Length > 0)
                {
                    this.Text = Texts[0];
                }
            }
        }

        /// <summary>
        /// ボタンテキストを格納するメンバ
        /// </summary>
        private string[] m_Texts = {""};

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GTSortButton()
        {
            this.InitializeComponent();
                
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

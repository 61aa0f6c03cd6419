/*
 * A NumericUpDown that left-pads its displayed text with zeros to a set width, wraps around at its
 * limits when stepped, and refills a box that is left empty after editing. Assignments to Text
 * pass through the overridden setter, which pads to Digits and drops null or empty input. UpButton
 * and DownButton first commit any typed text, then step or wrap. The Validated handler wired in
 * the constructor restores the text of an emptied box, resetting Value to Default first when
 * EmptySetDefault is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 0詰NumericUpDownコンポーネント
    /// </summary>
    public class GTNumericUpDown : System.Windows.Forms.NumericUpDown
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Width used for zero padding; it is 2 unless changed, and 0 turns padding off.
        /// </summary>
        private int m_Digits = 2;
        private decimal m_Default;
        private bool m_EmptySetDefault;
        
        /// <summary>
        /// 0詰の桁数を取得/設定する。0を設定した場合、0詰を行わない
        /// </summary>
        [Category("表示"), Browsable(true), Description("表示桁数を設定します。0を設定した場合、0詰を行いません。")]
        public int Digits { get { return this.m_Digits; } set { this.m_Digits = value; } }

        /// <summary>
        /// Deleteした際に設定する値を取得/設定を行う
        /// </summary>
        [Category("動作"), Browsable(true), Description("Deleteした際に設定する値を設定します。")]
        public decimal Default { get { return this.m_Default; } set { this.m_Default = value; } }
        
        /// <summary>
        /// Deleteした際に設定する値をDefault値にするかを取得/設定を行う
        /// </summary>
        [Category("動作"), Browsable(true), Description("Deleteした際に設定する値をDefault値にする場合はtrue、Delete前の値にする場合はfalseにする")]
        public bool EmptySetDefault { get { return this.m_EmptySetDefault; } set { this.m_EmptySetDefault = value; } }

        /// <summary>
        /// 設定された桁数で0詰した値をテキストとして表示する
        /// </summary>
        [Category("表示"), Browsable(false)]
        public override string Text 
        { 
            get 
            { 
                return base.Text; 
            }
            set 
            {
                // Null or empty values are dropped, so base.Text keeps its previous content; an
                // emptied box is handled after validation in TextValidatedEvent instead.
                if (!string.IsNullOrEmpty(value))
                {
                    if (this.m_Digits != 0)
                    {
                        // PadLeft only widens: with Digits 2, "5" becomes "05" while "123" stays
                        // "123".
                        base.Text = value.ToString().PadLeft(m_Digits, '0');
                    }
                    else
                    {
                        base.Text = value.ToString();
                    }
                }
            } 
        }

        /// <summary>
        /// 0詰NumericUpDownクラスのインスタンス化を行う
        /// </summary>
        public GTNumericUpDown()
        {
            InitializeComponent();
            this.Validated += TextValidatedEvent;
        }
        /// <summary>
        /// Changeボタンが押された際、下ボタンを押したことと等価の処理を行う
        /// 下限→上限に連続する
        /// </summary>
        public override void DownButton()
        {
            // Typed but uncommitted text is parsed into Value first, so the wrap test compares
            // against what the user sees.
            if (this.UserEdit)
            {
                this.ParseEditText();
            }
            if (this.Value == this.Minimum)
            {
                // Stepping down from the minimum jumps to the maximum; with Minimum 1 and Maximum
                // 600, pressing down at 1 gives 600.
                this.Value = this.Maximum;
            }
            else
            {
                this.Value -= this.Increment;
            }
        }

        /// <summary>
        /// Changeボタンが押された際、上ボタンを押したことと等価の処理を行う
        /// 上限→下限に連続する
        /// </summary>
        public override void UpButton()
        {
            if (this.UserEdit)
            {
                this.ParseEditText();
            }
            if (this.Value == this.Maximum)
            {
                // Stepping up from the maximum wraps to the minimum, for example from 600 back to
                // 1.
                this.Value = this.Minimum;
            }
            else
            {
                this.Value += this.Increment;
            }
        }

        /// <summary>
        /// テキスト入力が確定した際
        /// Deleteの場合は
        ///   指定の値を入力する設定がfalseならばDeleteした際は何もしない
        ///   指定の値を入力する設定がtrueならばDefault値を設定する
        ///   いずれにしても文字列を現在の値にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextValidatedEvent(System.Object sender, System.EventArgs e)
        {
            // This branch runs only when validation finds the box emptied; non-empty text is left
            // as it is.
            if (string.IsNullOrEmpty(this.Text))
            {
                if (this.EmptySetDefault == true)
                {
                    this.Value = this.Default;
                }
                // The write goes through the overridden setter, so the restored text is zero
                // padded; for example, Value 7 with Digits 2 shows "07".
                this.Text = this.Value.ToString();
            }
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">管理リソースが破棄される場合 true。それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}

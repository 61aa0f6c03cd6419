/*
 * A RadioButton that carries a free string Value, shown in the designer's property grid, so a
 * group of buttons can report the selected value rather than just its checked state. Its initial
 * size is set in InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 選択値付きRadioButton
    /// </summary>
    public class GTRadioButton : RadioButton
    {
        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 選択値
        /// </summary>
        [Browsable(true), Category("表示")]
        public string Value { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GTRadioButton()
        {
            // Sets the default size, which the designer or the caller can still change.
            this.InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here. The base class releases the control
            // itself.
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
            this.SuspendLayout();
            this.Size = new Size(178, 23);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds a flat-styled combo-box column from a name, header text, width and read-only flag. A
 * read-only column gets the system Control colour as its background both normally and when
 * selected, with black selected text, so selecting its cells does not highlight them. GTGrid
 * recognises this class when clearing and pasting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GTSystemSettingTool.GUIControls
{
    public class GTGridComboBoxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name"></param>
        /// <param name="headerText"></param>
        /// <param name="width"></param>
        /// <param name="isReadOnly"></param>
        public GTGridComboBoxColumn(String name, String headerText, int width, bool isReadOnly) {
            // InitializeComponent creates the components container that Dispose later releases.
            InitializeComponent();

            this.Name = name;
            this.Width = width;
            this.HeaderText = headerText;
            this.ReadOnly = isReadOnly;
            this.FlatStyle = FlatStyle.Flat;

            if (isReadOnly) {
                this.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.DefaultCellStyle.SelectionBackColor = Color.FromKnownColor(KnownColor.Control);
                this.DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

/*
 * Defines the text column that carries the validation settings read by GTGrid and
 * GTGridTextBoxEditingControl: an input type, a maximum byte length, and whether pasting asks
 * before changing values. The constructor fills these from its arguments and installs
 * GTGridTextBoxCell as the cell template. It also styles read-only columns with the Control
 * background and black selected text, and sets content alignment. Typing and paste code read
 * InputType and MaxByteLen from the current column each time, so changes take effect on the next
 * keystroke or paste.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.GUIControls
{
    public class GTGridTextBoxColumn:DataGridViewTextBoxColumn
    {
        /// <summary>
        /// 最大バイト数
        /// </summary>
        private int m_iMaxByteLen = -1;
        
        /// <summary>
        /// 入力区分
        /// </summary>
        private eInputType m_InputType;

        /// <summary>
        /// 入力区分
        /// </summary>
        public eInputType InputType {
            get { return this.m_InputType; }
            set { this.m_InputType = value; }
        }

        /// <summary>
        /// 最大バイト数
        /// </summary>
        public int MaxByteLen {
            get { return this.m_iMaxByteLen; }
            set { this.m_iMaxByteLen = value; }
        }

        /// <summary>
        /// テンプレートを取得・設定する
        /// </summary>
        public DataGridViewCell CellTemplete {
            // Exposes the base CellTemplate under this name; only derived classes can replace it.
            get { return base.CellTemplate; }
            protected set { base.CellTemplate = value; }
        }

        /// <summary>
        /// 貼付時の確認メッセージを表示するのであればtrue
        /// </summary>
        public bool IsShowPasteConfirm { get; set; }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="colName"></param>
        /// <param name="headerText"></param>
        /// <param name="width"></param>
        /// <param name="align"></param>
        /// <param name="isReadOnly"></param>
        /// <param name="inputType"></param>
        /// <param name="maxLen"></param>
        public GTGridTextBoxColumn(String colName, String headerText, int width, DataGridViewContentAlignment align, 
            bool isReadOnly, eInputType inputType = eInputType.Numeric, int maxLen = -1) {

            InitializeComponent();
            this.Name = colName;
            this.HeaderText = headerText;
            this.Width = width;
            this.ReadOnly = isReadOnly;
            this.InputType = inputType;
            // When the caller omits them, inputType defaults to Numeric and maxLen to -1, and that
            // -1 is passed as is to the CommonFunc length checks.
            this.MaxByteLen = maxLen;

            this.CellTemplate = new GTGridTextBoxCell();
            this.IsShowPasteConfirm = false;     // 貼付時の確認メッセージは既定では表示しない

            if (isReadOnly) {
                this.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.DefaultCellStyle.SelectionBackColor = Color.FromKnownColor(KnownColor.Control);
                this.DefaultCellStyle.SelectionForeColor = Color.Black;
            }
            this.DefaultCellStyle.Alignment = align;
            this.DefaultCellStyle.NullValue = string.Empty;// セル内容解除時に行エラーとならないように

            // This runs after InitializeComponent, so NotSortable replaces the Programmatic mode
            // the designer method assigns.
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        }

        #endregion
    }
}

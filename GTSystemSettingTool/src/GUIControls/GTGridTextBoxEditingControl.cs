/*
 * Text-box editor used while a grid text cell is edited; it filters typing and pasting by the
 * current column's rules. On WM_CHAR, three half-width katakana characters are replaced by Latin
 * letters, then CommonFunc.CheckInputChar judges the character with the column's InputType and
 * MaxByteLen. Rejected characters never reach the base handler. WM_PASTE is handed entirely to
 * CommonFunc.PasteText, so the standard paste never runs. Column settings are read from the grid's
 * current cell on every message.
 */
using System;
using System.Windows.Forms;

using GTSystemSettingTool.Common;



namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// グリッド用テキストボックス編集コントロール
    /// </summary>
    class GTGridTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        #region 定数

        /// <summary>
        /// 文字入力メッセージ
        /// </summary>
        private const int WM_CHAR = 0x0102;

        /// <summary>
        /// 貼付メッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// 半角ﾆ
        /// </summary>
        private const char MJ_HANKAKU_NI = '\uFF86';

        /// <summary>
        /// 半角ﾘ
        /// </summary>
        private const char MJ_HANKAKU_RI = '\uFF98';

        /// <summary>
        /// 半角ﾅ
        /// </summary>
        private const char MJ_HANKAKU_NA = '\uFF85';
        #endregion

        #region

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GTGridTextBoxEditingControl() {

            // コンテキストメニューの表示を防ぐ
            this.ContextMenu = new ContextMenu();
        }
        #endregion

        /// <summary>
        /// 各種イベントの処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {
     
            // キー判定
            switch (m.Msg) {
                // 文字入力時

                case WM_CHAR:

                // 文字入力時の処理
                KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());

                // Both e.KeyChar and m.WParam are rewritten, so the validation below checks the
                // substituted letter and the base handler inserts it instead of the original
                // character.
                if (e.KeyChar == MJ_HANKAKU_NI) {        // 半角ﾆ
                    e.KeyChar = 'Æ';
                    m.WParam = new IntPtr((int)e.KeyChar);
                } else if (e.KeyChar == MJ_HANKAKU_RI) { // 半角ﾘ
                    e.KeyChar = 'Ø';
                    m.WParam = new IntPtr((int)e.KeyChar);
                } else if (e.KeyChar == MJ_HANKAKU_NA) { // 半角ﾅ
                    e.KeyChar = 'Å';
                    m.WParam = new IntPtr((int)e.KeyChar);
                }

                // 入力規則に沿っていない時は入力しない
                if (CommonFunc.CheckInputChar(this, e.KeyChar, GetCellInputType(),
                    GetMaxByteLength()) == false) {
                    // e is never passed on, so it is the return, skipping base.WndProc, that keeps
                    // the character out.
                    e.Handled = true;
                    return;
                }
                break;

                // 貼付時
                case WM_PASTE:
                // The confirm flag comes from the column, so the paste prompt follows
                // IsShowPasteConfirm just as grid-level paste does.
                CommonFunc.PasteText(this, GetCellInputType(), GetMaxByteLength(), GetCellIsShowPasteConfirm());
                return;
            }

            // 処理がない場合
            base.WndProc(ref m);
        }

        /// <summary>
        /// テキスト変更後に処理を行いたい場合に使用するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 現在のカレントセルのカラム情報を返す
        /// </summary>
        /// <returns></returns>
        private GTGridTextBoxColumn GetCurrentCol() {

            // The current cell is the one being edited; the cast throws if its column is not a
            // GTGridTextBoxColumn.
            return (GTGridTextBoxColumn)this.EditingControlDataGridView.
                                     Columns[this.EditingControlDataGridView.CurrentCell.ColumnIndex];
        }

        /// <summary>
        /// 入力可能最大桁数を返す
        /// </summary>
        /// <returns></returns>
        private int GetMaxByteLength()
        {
            return this.GetCurrentCol().MaxByteLen;

        }

        /// <summary>
        /// 入力区分を返す
        /// </summary>
        /// <returns></returns>
        private eInputType GetCellInputType() {

            return this.GetCurrentCol().InputType;
        }

        /// <summary>
        /// 貼付の確認メッセージを表示・非表示にするフラグを返す
        /// </summary>
        /// <returns></returns>
        private bool GetCellIsShowPasteConfirm() {

            return this.GetCurrentCol().IsShowPasteConfirm;
        }
    }
}

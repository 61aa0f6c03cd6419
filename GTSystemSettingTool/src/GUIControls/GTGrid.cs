/*
 * Adds spreadsheet-style editing to DataGridView for the setting tables: Delete, cut, copy and
 * paste over a selection, cursor keys that refuse to land on read-only cells, and an automatic
 * width that makes room for the vertical scroll bar. Copy writes tab- and newline-separated text
 * to the clipboard and drops read-only columns, except colID. Paste parses the same format and
 * walks it from the top-left editable selected cell. Each value is checked against its target
 * column: text columns by the InputType and MaxByteLen of GTGridTextBoxColumn, combo and check
 * columns by fixed value sets, and some rules by GridType and column name prefixes. IsPasting is
 * true for the whole of a paste and is reset in a finally block, even when the user cancels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using GTSystemSettingTool.Common;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// GTグリッド
    /// </summary>
    public class GTGrid : DataGridView
    {
        #region 定数（Enum）

        /// <summary>
        /// 標準グリッド以外の場合のグリッド種類
        /// </summary>
        public enum eGridType {
            /// <summary>
            /// ProcPaste compares GridType with these values to decide which empty numeric cells
            /// may be cleared and which combo columns accept pasted text; Default matches none of
            /// those cases.
            /// </summary>
            Default,
            Residence,
            AccessCode,
            LcOutputRelay,
            BulidInfo,
            EntranceInfo,
            GuardStationInfo,
        }
        #endregion

        #region 定数

        /// <summary>
        /// 垂直スクロールバー表示時の幅調整値
        /// </summary>
        private const int VSCROLL_MARGIN = 3;     // 1pixel表示するとずれるので 3pixel だけ左に表示するように補正
        #endregion

        #region フィールド

        /// <summary>
        /// 縦スクロールバー表示時に幅を自動的に調整するのであればtrue, しないのであればfalse
        /// </summary>
        public bool AutoWidth { get; set; }

        /// <summary>
        /// ペースト中であるかどうかを判定するフラグ
        /// </summary>
        public bool IsPasting { get; set; }

        /// <summary>
        /// ペーストの確認を行っているかどうか
        /// </summary>
        public bool IsConfirmPasting { get; set; }

        /// <summary>
        /// グリッド種類
        /// </summary>
        public eGridType GridType { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GTGrid() {

            // 初期化
            this.InitializeComponent();

            // Width tracking is on by default, and VerticalScrollBar is the protected DataGridView
            // scroll bar whose VisibleChanged event drives the width adjustment.
            this.AutoWidth = true;

            // 縦スクロールバー表示イベント登録
            this.VerticalScrollBar.VisibleChanged += new EventHandler(VerticalScrollBar_VisibleChanged);
        }

        //---<< イベント処理 >>----------------------------

        /// <summary>
        /// 縦スクロールバー表示・非表示イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VerticalScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            // 表示であれば
            if (this.VerticalScrollBar.Visible && this.AutoWidth)
            {
                // 表示 → 非表示 時に幅調整をしないように自動調整フラグ必要
                this.SetAutoSize();         // 表示している列から自動的にサイズを調整する  
            }
        }

        /// <summary>
        /// Called only when the vertical scroll bar has just become visible and AutoWidth is set,
        /// so the grid grows but is not shrunk back when the bar hides. Example: visible columns
        /// 100 and 80 pixels wide with a 17-pixel system scroll bar give 100 + 80 + 17 + 3 = 200.
        /// </summary>
        private void SetAutoSize() {
            // 幅 = 表示列の幅の合計 ＋ 垂直スクロールバー幅
            this.Width = this.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width);  // Mono's GetColumnsWidth gives 0

            // The system scroll bar width plus VSCROLL_MARGIN is added so the bar does not cover
            // the last visible column.
            if (this.VerticalScrollBar.Visible) {
                this.Width += System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + GTGrid.VSCROLL_MARGIN;
            }
        }

        /// <summary>
        /// キーイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GTGrid_KeyDown(object sender, KeyEventArgs e) {

            // 選択セルがない場合は早期リターン
            if (this.SelectedCells.Count == 0) {
                // KeyDown handler, wired in InitializeComponent and also reachable from parent
                // forms through CallKeyDown; with no selected cells it does nothing, so the
                // clipboard helpers never index an empty selection from here.
                return;
            }

            // キー入力を判定
            switch (e.KeyCode) {

                // Delキーの場合
                case Keys.Delete:
                // Delete clears each selected cell that is visible and editable, choosing the
                // cleared value by column name. Non-text-box columns named colCall… or
                // colEmergency… become false, colKind columns reset to the PIN code label, and
                // everything else becomes an empty string. Unlike ProcCut, the choice goes by name
                // prefix, not by column class.
                foreach (DataGridViewCell cell in this.SelectedCells) {
                    // チェックボタンの場合
                    if (!(this.Columns[cell.ColumnIndex] is GTGridTextBoxColumn) &&
                            ((this.Columns[cell.ColumnIndex].Name.StartsWith("colCall")) ||
                            (this.Columns[cell.ColumnIndex].Name.StartsWith("colCallForward")) ||
                            (this.Columns[cell.ColumnIndex].Name.StartsWith("colEmergency")))) {
                        if (cell.Visible && cell.ReadOnly == false) {
                            cell.Value = false;
                        }
                        
                    }
                    // コンボボックスの場合
                    else if ((this.Columns[cell.ColumnIndex].Name.StartsWith("colKind"))) {
                        if (cell.Visible && cell.ReadOnly == false) {
                            cell.Value = GTI.LangFile.ACCESSCODE_PIN_CODE;
                        }
                    }
                    // テキスト入力ボックスの場合
                    else {
                        if (cell.Visible && cell.ReadOnly == false) {
                            cell.Value = "";
                        }
                    }
                }
                break;

                case Keys.X:
                case Keys.C:
                case Keys.V:
                case Keys.W:
                case Keys.Insert:
                // Only Ctrl combinations act: Ctrl+C or Ctrl+Insert copies, Ctrl+V pastes, Ctrl+X
                // cuts, and e.Handled marks the key as consumed.
                if((e.Modifiers & Keys.Control) == Keys.Control) {
                        switch (e.KeyCode) {
                            case Keys.C:
                            case Keys.Insert:
                            this.ProcCopy();
                            e.Handled = true;
                            break;

                            case Keys.V:
                            this.ProcPaste();
                            e.Handled = true;
                            break;

                            case Keys.X:
                            this.ProcCut();
                            e.Handled = true;
                            break;
                        }
                }
                break;
            }
        }

        /// <summary>
        /// 切取を実行する
        /// </summary>
        private void ProcCut() {
            // The selection text goes to the clipboard first, so a failure there skips the
            // clearing. Each editable selected cell is then reset by column class: check boxes to
            // false, colKind combo boxes to the PIN code label, everything else to an empty
            // string. Exceptions are shown through W99_SystemError and do not propagate into the
            // key handler.
            try {
                // クリップボードに選択範囲のテキストを入れる
                this.SetClipBoradData();

                // 選択しているセルを空にする
                foreach (DataGridViewCell cell in this.SelectedCells) {
                    if (!cell.ReadOnly) {
                        if (this.Columns[cell.ColumnIndex] is GTGridCheckBoxColumn) {
                            cell.Value = false;
                        } else if ((this.Columns[cell.ColumnIndex] is GTGridComboBoxColumn) &&
                                this.Columns[cell.ColumnIndex].Name.StartsWith("colKind")) {
                            cell.Value = GTI.LangFile.ACCESSCODE_PIN_CODE;
                        } else {
                            cell.Value = "";
                        }
                    }
                }

            } catch (Exception ex) {
                W99_SystemError.Show(ex);
            }
        }

        /// <summary>
        /// コピーを実行する
        /// </summary>
        private void ProcCopy() {

            // Copy is only the clipboard step shared with ProcCut; errors are shown rather than
            // thrown.
            try {

                // クリップボードに選択範囲のテキストを入れる
                this.SetClipBoradData();

            } catch (Exception ex) {
                W99_SystemError.Show(ex);
            }
        }

        /// <summary>
        /// 貼付を実行する
        /// </summary>
        private void ProcPaste() {

            // ペースト中にするため
            this.IsPasting = true;
            // IsPasting is public so other code can test it while cells are being written; every
            // early return below, including cancellation at a confirm prompt, still passes through
            // the finally block that resets it.
            this.IsConfirmPasting = false;

            try {
                // 最大列数、行数
                int iMaxCol, iMaxRow;

                // ペーストバッファの配列
                string[][] pasteDataArray;

                // 最大列数と最大行数を求める
                iMaxCol = 0;
                iMaxRow = 0;

                // GetPasteData returns one string array per clipboard line; an empty clipboard
                // yields zero rows and the paste ends here.
                pasteDataArray = this.GetPasteData();

                // 貼付がない場合
                if ((iMaxRow = pasteDataArray.Length) == 0) {
                    return;
                }

                // 最大列数を求める
                for (int row = 0; row < pasteDataArray.Length; row++) {
                    // The widest line sets the column span used in the overflow check, so ragged
                    // rows are checked against the longest one.
                    if (pasteDataArray[row].Length > iMaxCol) {
                        iMaxCol = pasteDataArray[row].Length;
                    }
                }


                // 貼りつけるセルを求める
                DataGridViewCell pasteCell = SelectedCells[0];
                try {
                    // Paste starts at the top-left corner of the editable selected cells. If every
                    // selected cell is read-only, GetSelectedStartCell looks up int.MaxValue
                    // indexes and throws, and the first selected cell is kept instead.
                    pasteCell = this.GetSelectedStartCell(true);
                    
                }catch {
                    Log.Write("[Paste Err] Read-only range of cells.");
                }

                // 黒塗りを除いたオーバーフローかどうか確認する
                if ((iMaxRow > this.Rows.Count - pasteCell.RowIndex) ||
                    (iMaxCol > this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - ConvertDispColIndex(pasteCell.ColumnIndex))) {

                    // オーバーフローであれば
                    W09_Error.Show(GTI.LangFile.RESIDENCE_OVERFLOW);
                    // The whole paste is refused before any cell changes when it would run past
                    // the last row or the last visible column. Example: with 5 visible columns, a
                    // start cell at display position 3 and 3 pasted columns, 3 > 5 - 3 = 2, so the
                    // overflow error is shown.
                    return;
                }

                // 不正な文字入力メッセージ表示フラグ
                bool bIllegalCharMsgFlag = false;

                // 無効な長さメッセージ表示フラグ
                bool bIllegalLengthMsgFlag = false;

                string strContent = "";
                string strContent2 = "";

                // テキストボックス
                GTGridTextBoxColumn columnTextBox;

                // コンボボックス
                GTGridComboBoxColumn columnComboBox;

                // 入力規則
                int iMaxLength;

                // 入力区分
                eInputType inputType;

                // colIndex walks actual column indexes across one pasted line and is reset to the
                // start column after each line; dataRow advances one grid row per pasted line.
                int colIndex = pasteCell.ColumnIndex;

                // 漢字入力に対応させたいがためにWndProc()を上書きすることは容易だが、メーターイベント等のキーイベントにも影響が出てしまい断念
                int dataRow = pasteCell.RowIndex;
                for (int row = 0; row < pasteDataArray.Length; row++) {
                    for (int col = 0; col < pasteDataArray[row].Length; col++) {

                        // 指定セルのコントロールが不可視の場合
                        if (!this.Columns[colIndex].Visible) {
                            colIndex++;             // 表示の都合上、不可視の場合は貼付けが実行できないので暗黙的に次の列を対象セルとしておく
                        }
                        // テキストボックスの場合
                        if (this.Columns[colIndex] is GTGridTextBoxColumn) {

                            // テキストボックス型にキャスティング
                            columnTextBox = (GTGridTextBoxColumn)this.Columns[colIndex];

                            // 変更不可の場合は貼り付けない
                            if (columnTextBox.ReadOnly || this[colIndex, dataRow].ReadOnly) {
                                // A read-only target consumes the pasted value without writing it.
                                // continue bypasses the shared colIndex++ at the end of the loop,
                                // so each early exit advances the column itself.
                                colIndex++;
                                continue;
                            }

                            // データを格納
                            strContent = pasteDataArray[row][col];
                            strContent2 = "";

                            // 値を取得
                            inputType = columnTextBox.InputType;
                            iMaxLength = columnTextBox.MaxByteLen;

                            // 入力対象のセルを同じにすると、入力禁止だったセルも入力されてしまうのでSetCurrentCell()
                            this.CurrentCell = this[colIndex, dataRow];

                            // 数値入力タイプの場合
                            if (inputType == eInputType.Numeric) {
                                // Numeric columns take a non-empty value only if it parses as an
                                // int; otherwise the cell keeps its old value. The character and
                                // length filters below are not applied to them.
                                if (!string.IsNullOrEmpty(strContent)) {
                                    int iWork;
                                    if (int.TryParse(strContent, out iWork)) {
                                        this[colIndex, dataRow].Value = strContent;
                                    }
                                 }
                                //入力内容を空文字列にする入力仕様がある画面のみ空文字列を挿入する
                                else if ((this.GridType == GTGrid.eGridType.Residence) && (GTI.Authorized.Authority != Authorized.eEditAuthority.CONTRACTOR) && this.Columns[colIndex].Name.StartsWith("colCallBtn") ||
                                    (this.GridType == GTGrid.eGridType.BulidInfo && this.Columns[colIndex].Name.StartsWith("colID")) ||
                                    (this.GridType == GTGrid.eGridType.EntranceInfo && (this.Columns[colIndex].Name.StartsWith("colBuildID") || this.Columns[colIndex].Name.StartsWith("colEntranceID"))) ||
                                    (this.GridType == GTGrid.eGridType.GuardStationInfo && (this.Columns[colIndex].Name.StartsWith("colBuildID") || this.Columns[colIndex].Name.StartsWith("colGuardID"))) ||
                                    (this.GridType == GTGrid.eGridType.LcOutputRelay)) {

                                    // An empty numeric value is written only in these cases.
                                    // Because && binds tighter than ||, the authority check
                                    // applies only to the Residence colCallBtn case. Anywhere
                                    // else, an empty value leaves the cell unchanged.
                                    this[colIndex, dataRow].Value = strContent;
                                }
                                colIndex++;
                                continue;
                            }

                            // 規則に沿っているかどうか判定
                            foreach (char Chk in strContent) {
                                // Characters that fail CommonFunc.CheckChar for the column's input
                                // type are dropped, and the rest are kept in order. The prompt
                                // appears once per paste, at the first rejected character, and
                                // only for columns with IsShowPasteConfirm. Any answer but Yes
                                // ends the paste, leaving earlier cells already written; without
                                // the flag, rejected characters are removed silently.
                                if (CommonFunc.CheckChar(Chk, inputType) == false) {

                                    if (bIllegalCharMsgFlag == false) {

                                        // 表示されるのを一回のみにするため
                                        bIllegalCharMsgFlag = true;

                                        // 無効な文字であるメッセージを表示する
                                        if (columnTextBox.IsShowPasteConfirm &&
                                            W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALCHAR) != System.Windows.Forms.DialogResult.Yes) {
                                            // キャンセルした時にはペースト中でない状態にして処理を抜ける必要がある
                                            return;
                                        }
                                    }

                                } else {
                                    // 値コピー
                                    strContent2 += Chk;
                                }
                            }

                            // 無効な長さを取り除いたかどうか判定する
                            if (CommonFunc.CheckMaxByteLength(strContent2, 0, iMaxLength) == false) {

                                // The length check runs on the filtered text, and the value is
                                // then shortened from the end until it fits. Like the character
                                // prompt, this one asks at most once per paste.
                                if (bIllegalLengthMsgFlag == false) {

                                    // 表示されるのを一回のみにするため
                                    bIllegalLengthMsgFlag = true;

                                    // 入力可能文字数を減らしている
                                    if (columnTextBox.IsShowPasteConfirm &&
                                        W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALLENGTH) != System.Windows.Forms.DialogResult.Yes) {
                                        // キャンセルした時にはペースト中でない状態にして処理を抜ける必要がある
                                        return;
                                    }
                                }

                                // 切り出し
                                while (strContent2.Length > 0 && CommonFunc.CheckMaxByteLength(strContent2, 0, iMaxLength) == false) {
                                    // The result is the longest prefix that passes the check, and
                                    // an empty string ends the loop even if the check never
                                    // passes.
                                    strContent2 = strContent2.Substring(0, strContent2.Length - 1);
                                }
                            }

                            // 全ての規則に沿っている場合は貼り付ける
                            this[colIndex, dataRow].Value = strContent2;

                        } else if (this.Columns[colIndex] is GTGridComboBoxColumn) {

                            // コンボボックスにキャスティング
                            columnComboBox = (GTGridComboBoxColumn)this.Columns[colIndex];

                            strContent = pasteDataArray[row][col];

                            // アクセスコードグリッドか在室グリッドのクイック列か
                            if (this.GridType == GTGrid.eGridType.AccessCode) {
                                // On the AccessCode grid only the colKind column accepts pasted
                                // text, and only when it equals one of the two localized kind
                                // labels; other text and other combo columns there stay unchanged.
                                if (columnComboBox.Name.StartsWith("colKind") && !string.IsNullOrEmpty(strContent) &&
                                        (strContent.Equals(GTI.LangFile.ACCESSCODE_PIN_CODE) || strContent.Equals(GTI.LangFile.ACCESSCODE_NFC_ID))) {

                                    this[colIndex, dataRow].Value = strContent;
                                }
                            } else if (this.GridType == GTGrid.eGridType.Residence && this.Columns[colIndex].Name.Equals("colQuick")) {
                                // The Residence colQuick column accepts an empty value, which
                                // clears it, or a whole number from 1 to 4: "3" is written while
                                // "5" or "x" is ignored. Combo columns on any other grid take no
                                // pasted values.
                                if (string.IsNullOrEmpty(strContent)) {
                                    this[colIndex, dataRow].Value = string.Empty;
                                } else {
                                    int iVal;
                                    if (int.TryParse(strContent, out iVal) && iVal > 0 && iVal <= 4) {
                                        this[colIndex, dataRow].Value = strContent;
                                    }
                                }
                            }

                        } else if (this.Columns[colIndex] is GTGridCheckBoxColumn) {
                                strContent = pasteDataArray[row][col];
                                // Check boxes accept TRUE or FALSE in any letter case, or 1 or 0;
                                // any other text leaves the box as it was.
                                string tmpStr = strContent.ToUpper();

                                if (tmpStr.Equals("TRUE") || tmpStr.Equals("1")) {
                                    this[colIndex, dataRow].Value = true;
                                } else if (tmpStr.Equals("FALSE") || tmpStr.Equals("0")) {
                                    this[colIndex, dataRow].Value = false;
                                }
                        }

                        colIndex++;
                    }
                    // The next pasted line goes to the next grid row, starting again at the start
                    // column.
                    dataRow++;
                    colIndex = pasteCell.ColumnIndex;
                }
            } catch (InvalidOperationException ex) {
                // InvalidOperationException is only logged, while any other failure is shown as a
                // system error; cells written before the failure keep their new values.
                Log.Write(ex.ToString());
            } catch (Exception ex) {
                W99_SystemError.Show(ex);
            } finally {

                // ペースト中を解除する
                this.IsPasting = false;
            }
        }

        /// <summary>
        /// 選択データをクリップボードに設定する
        /// </summary>
        private void SetClipBoradData() {

            // クリップボードの内容
            string clipbordContent = this.GetClipboardContent().GetText().Replace("\r", "");      // 改行コードをもとに戻す
            // GetClipboardContent gives the selection as text with tab-separated cells and
            // CRLF-separated rows; removing CR leaves newline alone as the row separator for the
            // split below.
            string saveClipboardContent = clipbordContent;
            string[] clipbordContentSplit = clipbordContent.Split('\n');

            // クリップボードの２次元情報
            string[][] clipbordLines = new string[clipbordContentSplit.Length][];

            // 選択セルの最大列数
            int selectMaxCol = 0;                

            // 行列の列数を求める
            for (int row = 0; row < clipbordLines.Length; row++) {

                clipbordLines[row] = clipbordContentSplit[row].Split('\t');
                
                if (clipbordLines[row].Length > selectMaxCol) {
                    selectMaxCol = clipbordLines[row].Length;
                }
            }

            // 複数列の場合
            if (selectMaxCol > 1) {

                // A single-column selection is copied unchanged apart from the removed CRs; wider
                // selections are rebuilt here without their read-only columns.
                clipbordContent = "";

                // 始点となるセルを求める
                DataGridViewCell cell = this.GetSelectedStartCell(false);

                // 表示列で始点から
                int colIndex = cell.ColumnIndex;                // 表示上のセルの列
                // The columns to drop are decided once. The walk starts from the top-left of all
                // selected cells, read-only ones included, and covers the first line's column
                // count, skipping hidden columns through ConvertColIndex. The same positions are
                // then removed from every line.
                int colCount = clipbordLines[0].Length;         // 選択範囲の表示上の列数

                // 変更不可なセルの表示上の列をスキップする行を保管するリスト
                List<int> ignoreColClipboardList = new List<int>();

                // コピーの内容から変更不可エリアを削除する
                for(int count = 0; count < colCount; count++) {

                    // 表示上から見た時の対応するコントロール
                    colIndex = this.ConvertColIndex(colIndex);

                    // 変更できないコントロールであり、かつ、台IDでない場合
                    if (this.Columns[colIndex].ReadOnly && !(this.Columns[colIndex].Name.Equals("colID"))) {                        
                        ignoreColClipboardList.Add(count);
                    }
                    colIndex++;
                }

                for (int row = 0; row < clipbordLines.Length; row++) {

                    bool bFirstCol = true;
                    for (int col = 0; col < clipbordLines[row].Length; col++) {

                        // 変更不可エリアの列リストに存在しない場合
                        if (ignoreColClipboardList.Contains(col) == false) {
                            // bFirstCol puts a tab only between kept cells, so a dropped first
                            // column leaves no leading tab.
                            if (!bFirstCol) {
                                clipbordContent += "\t";
                            }
                            clipbordContent +=  clipbordLines[row][col];
                            bFirstCol = false;
                        }
                    }

                    // Rows are joined with CRLF, and no line break follows the last row.
                    if (row < clipbordLines.Length - 1) {
                        clipbordContent += "\r\n";
                    }
                }
            }

            // 空の場合は書き込まない
            if (clipbordContent.Equals("")) {
                // When nothing is left, the existing clipboard content is kept rather than
                // overwritten.
                return;
            }

            // クリップボードに保存した内容を設定する（コピーする）
            Clipboard.SetText(clipbordContent);
        }

        /// <summary>
        /// 選択した範囲の始点となるセルを返す
        /// </summary>
        /// <param name="ignoreReadOnlyCell"></param>
        /// <returns></returns>
        private DataGridViewCell GetSelectedStartCell(bool ignoreReadOnlyCell) {

            // 一番上の表示セル(行)と表示セル(列)を求めるため
            int colIndex = int.MaxValue;
            // Takes the smallest column index and the smallest row index separately, so the result
            // is the top-left corner of the selection's bounding box and need not itself be
            // selected. For example, cells at (column 2, row 0) and (column 0, row 3) give (0, 0).
            // With ignoreReadOnlyCell true, read-only cells are left out of both minimums.
            int rowIndex = int.MaxValue;
            foreach (DataGridViewCell cell in SelectedCells) {

                if ((cell.ReadOnly == false) || (ignoreReadOnlyCell == false)) {
                    if (cell.ColumnIndex < colIndex)
                        colIndex = cell.ColumnIndex;
                    if (cell.RowIndex < rowIndex)
                        rowIndex = cell.RowIndex;
                }
            }
            return this[colIndex, rowIndex];
        }

        /// <summary>
        /// 貼り付けるデータを返す
        /// </summary>
        /// <returns></returns>
        private string[][] GetPasteData() {

            // 改行コードを修正
            string clipboardContent = Clipboard.GetText().Replace("\r", "");

            // 貼付るテキストボックスの内容を取得
            string[] clipboardContentSplit = clipboardContent.Split('\n');

            // 最後の行が空である場合は取り除く
            if (string.IsNullOrEmpty(clipboardContentSplit[clipboardContentSplit.Length - 1])) {
                // Text ending in a line break would split into a final empty entry, which is
                // dropped here. Example: a<tab>b CRLF c<tab>d CRLF becomes [[a, b], [c, d]], and
                // an empty clipboard becomes zero rows.
                Array.Resize(ref clipboardContentSplit, clipboardContentSplit.Length - 1);
            }

            // 貼り付けるデータを格納する一時配列
            string[][] pasteDataArray = new string[clipboardContentSplit.Length][];

            // 配列に格納
            for (int Cnt = 0; Cnt < pasteDataArray.Length; Cnt++) {
                pasteDataArray[Cnt] = clipboardContentSplit[Cnt].Split('\t');
            }

            return pasteDataArray;
        }

        /// <summary>
        /// 表示上の列を実際の列に変換する
        /// </summary>
        /// <param name="dispIndex"></param>
        /// <returns></returns>
        private int ConvertColIndex(int dispIndex) {

            // Takes a column index and returns the first visible column at or after it, because
            // each hidden column found at dispIndex moves dispIndex one further. Example: with
            // columns 1 and 2 hidden and column 3 visible, an argument of 1 returns 3. If no
            // visible column is found, 0 is returned.
            int colIndex = 0;

            // 表示列を求める
            foreach( DataGridViewColumn col in this.Columns ) {

                if (col.Index == dispIndex) {
                    // 不可視の場合は飛ばす
                    if (col.Visible == false) {
                        dispIndex++;
                    }
                    else {
                        // 表示対応のセルが見つかった
                        colIndex = col.Index;
                        break;
                    }
                }

            }

            return colIndex;
        }

        /// <summary>
        /// 実際の列を表示上の列に変換する
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private int ConvertDispColIndex(int colIndex) {

            // Counts the visible columns before the given column, giving its position among
            // visible columns. Example: visibility [yes, no, yes, yes] with colIndex 3 gives 2.
            // ProcPaste compares this with the number of visible columns.
            int dispIndex = 0;

            for (int count = 0; count < this.Columns.Count; count++) {

                // 表示対応の場合
                if (this.Columns[count].Visible == true) {

                    // カレントセル
                    if (this.Columns[count].Index == colIndex) {
                        break;
                    }

                    // 右側の列を数える
                    dispIndex++;
                }
            }

            return dispIndex;
        }

        /// <summary>
        /// 矢印キーで移動する時は移動先のセルが読取専用ではない場合のみ移動するようにする
        /// Tabによる移動もProcessTabKey()を上書きして対処しようと試みたが、列の並びによる移動方向が決定できないので断念
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        /// <returns>処理終了なら true, 処理継続なら false</returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) {

            // TAB入力のをここで受ける
            if (e.KeyCode == Keys.Tab) {
                // Tab moves focus to the next control on the form instead of to the next cell.
                // Shift+Tab starts the backward search from the form's active control, and the key
                // is always reported as handled.
                bool forward = true;
                Control ctrl = this;

                // shift押下を判定
                if ((e.Modifiers & Keys.Shift) == Keys.Shift) {
                    // 逆順
                    forward = false;
                    ctrl = this.FindForm().ActiveControl;
                }

                TopLevelControl.SelectNextControl(ctrl,
                    forward,        // キー押下に合わせて指定
                    true,           // スコープは絶対
                    true,           // ネストされた子コントロールを返す
                    true);          // containerControlを含む
                return true;
            }


            // 前セルまたは右セル
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {

                // 入力中であるかどうかを判定するのに EditingControl はリードオンリー対象のChangedイベント
                // 入力中時に前セルまたは右セルに動かした場合にリードオンリーのChangedイベントが呼び出されるのを防ぐ
                // よってキーが押下された時の時限処理で，カーソール移動を許可しないように処理をする
                if (this.EditingControl != null) {
                    return true;
                }

                bool bCanMove = false;

                if (e.KeyCode == Keys.Left) {
                    // CanMoveFocus only checks that some visible editable cell exists in that
                    // direction in the current row; when one does, the base class performs the
                    // move.
                    bCanMove = this.CanMoveFocus(false);
                } else {
                    bCanMove = this.CanMoveFocus(true);
                }

                // 移動できない場合 はキー入力をなかったことにする
                if (!bCanMove) {
                    return true;
                }
            }
            // 上セルまたは下セル
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {

                // 入力中の場合は移動しない
                if (EditingControl != null) {
                    return true;
                }

                bool bCanMove = false;

                if (e.KeyCode == Keys.Down) {
                    // Up and Down test only the cell directly above or below in the same column;
                    // if it is read-only or outside the grid, the key is dropped.
                    bCanMove = this.CanMoveUpDownFocus(false);
                } else {
                    bCanMove = this.CanMoveUpDownFocus(true);
                }

                // 移動できない場合 はキー入力をなかったことにする
                if (!bCanMove) {
                    return true;
                }
            }
            // Enter押下時
            else if (e.KeyCode == Keys.Return) {
                bool ret;
                do {
                    // Enter repeats tab-style movement until the current cell is editable, or
                    // until ProcessTabKey reports no move. Either way the key counts as handled,
                    // so the base Enter behaviour does not run.
                    ret = this.ProcessTabKey(e.KeyCode);
                    if ((ret) && (!this.CurrentCell.ReadOnly)) {
                        break;
                    }
                } while (ret);
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Enter時の処理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData) {
            // ENTERのみの時
            if (keyData == Keys.Return) {

                bool ret;
                do {
                    // Enter arriving as a dialog key gets the same repeated tab movement as in
                    // ProcessDataGridViewKey.
                    ret = this.ProcessTabKey(keyData);
                    if ((ret) && (!this.CurrentCell.ReadOnly)) {
                        break;
                    }
                } while (ret);
                // リターンは処理済みとする
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 指定方向に移動できるかどうかかを判定する
        /// </summary>
        /// <param name="next">true:次へ,false:戻る</param>
        /// <returns>true:移動可能, false:移動不可能</returns>
        private bool CanMoveFocus(bool next) {

            // Returns true when the current row holds a visible, editable cell anywhere to the
            // right (next) or to the left; hidden and read-only cells in between do not block it.
            // No current cell gives false.
            bool bCanMove = false;

            // 移動先の列インデックス(not found)
            int moveColIndex = -1;

            // 現在位置（列)
            if (this.CurrentCell == null) {
                return bCanMove;
            }

            int colIndex = this.CurrentCell.ColumnIndex;

            // 現在位置（行)
            int rowIndex = this.CurrentCell.RowIndex;

            // 指定方向をもとに移動先の　：次へ
            if (next) {
                // 一つ先から検索していく
                for (int colCnt = colIndex + 1; colCnt < this.Rows[rowIndex].Cells.Count; colCnt++) {

                    // 表示されている列がある場合
                    if (this.Rows[rowIndex].Cells[colCnt].Visible &&
                        (this.Rows[rowIndex].Cells[colCnt].ReadOnly == false)) {

                        // 移動先の列インデックス
                        moveColIndex = colCnt;

                        break;
                    }
                }
            }
            // 指定方向をもとに移動先の　：戻る
            else {
                // 一つ前から検索していく
                for (int colCnt = colIndex - 1; colCnt >= 0; colCnt--) {

                    // 表示されている列がある場合
                    if (this.Rows[rowIndex].Cells[colCnt].Visible &&
                        (this.Rows[rowIndex].Cells[colCnt].ReadOnly == false)) {

                        // 移動先の列インデックス
                        moveColIndex = colCnt;

                        break;
                    }
                }
            }

            // 移動可能かどうかを判定する
            if (moveColIndex >= 0) {
                bCanMove = true;
            }

            return bCanMove;
        }

        /// <summary>
        /// 指定方向に移動できるかどうかかを判定する
        /// </summary>
        /// <param name="up">true:上へ,false:下へ</param>
        /// <returns>true:移動可能, false:移動不可能</returns>
        private bool CanMoveUpDownFocus(bool up) {

            // Unlike CanMoveFocus, only the adjacent row is tested and visibility is not checked;
            // moving up from row 0 or down from the last row gives false.
            bool bCanMove = false;

            // 現在位置（列)
            if (this.CurrentCell == null) {
                return bCanMove;
            }

            int colIndex = this.CurrentCell.ColumnIndex;

            // 現在位置（行)
            int rowIndex = this.CurrentCell.RowIndex;

            // 移動先の行
            int moveRowIndex = 0;

            // 指定方向をもとに移動先の行　：上へ
            if (up) {
                moveRowIndex = rowIndex - 1;
            }
            // 指定方向をもとに移動先の行　：下へ
            else {
                moveRowIndex = rowIndex + 1;
            }

            // 範囲内だった場合
            if ((moveRowIndex >= 0) && (moveRowIndex <= this.RowCount - 1)) {

                // 移動先のセルが書込み可能である場合はtrue
                if(this[colIndex,moveRowIndex].ReadOnly == false) {
                    bCanMove = true;
                }

            }

            return bCanMove;
        }

        /// <summary>
        /// 画面遷移時にカーソールが適切でない場所に移動しないように処理する
        /// </summary>
        protected override void OnGotFocus(EventArgs e) {

            // 行が存在する場合
            if (this.RowCount > 0 ) {

                // With no rows nothing changes, and with no current cell the check starts at
                // column 0 of row 0. If that cell is hidden or read-only, the first visible
                // editable cell to its right in the same row becomes current; if none exists, the
                // current cell is left as it was.
                int colIndex = 0;
                int rowIndex = 0;

                // カレントセルがある場合
                if (this.CurrentCell != null) {
                    colIndex = this.CurrentCell.ColumnIndex;
                    rowIndex = this.CurrentCell.RowIndex;
                }

                // 現在カレントセルが読込専用の場合　又は　不可視の場合
                if ((this[colIndex, rowIndex].Visible == false) || (this[colIndex, rowIndex].ReadOnly)) {

                    // 表示かつ可変なセルを探す
                    for (int count = colIndex; count < this.ColumnCount; count++) {

                        // 表示から合って読取専用でない場合はカレントを変更
                        if (this[count, rowIndex].Visible && (this[count, rowIndex].ReadOnly == false)) {
                            this.CurrentCell = this[count, rowIndex];                            
                            break;
                        }
                    }
                }
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 親からのコールしてもらえるように
        /// </summary>
        /// <param name="e"></param>
        public void CallKeyDown(KeyEventArgs e) {
            // Routes a key event from a parent form through the same Delete and clipboard handling
            // as the grid's own KeyDown.
            this.GTGrid_KeyDown(this, e);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // GTGrid
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 21;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GTGrid_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

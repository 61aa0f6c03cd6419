/*
 * Holds shared static helpers for the settings screens: per-character input filtering, byte-length
 * limits, clipboard paste, text conversion for names, link code conversion and DPI scaling.
 * GetRegx supplies a pattern for each input type. CheckChar tests one character against that
 * pattern. CheckMaxByteLength applies the length cap. The two CheckInputChar overloads, one for
 * text boxes and one for grid editors, and PasteText all combine these into an accept or reject
 * decision. ConvertLinkData converts in both directions between a four-digit hex link value and a
 * display code such as "A12" or "CA1".
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.Text;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 共通定数
    /// </summary>
    static class CommonFunc
    {
        /// <summary>
        /// These are the standard Win32 message numbers for a typed character and a clipboard
        /// paste. They are kept alongside the input helpers.
        /// </summary>
        public const int WM_CHAR = 0x0102;      // 文字入力メッセージ
        public const int WM_PASTE = 0x0302;     // クリップボード貼り付けメッセージ

        #region 入力チェック共通処理

        #region パブリック関数

        /// <summary>
        /// 入力制限正規表現取得
        /// </summary>
        /// <param name="inputType">入力制限の判定</param>
        /// <returns>正規表現</returns>
        public static string GetRegx(eInputType inputType)
        {
            // Any input type without a case below returns string.Empty.
            var regx = string.Empty;
            switch (inputType)
            {
                // 数値のみ
                case eInputType.Numeric:
                    // Most patterns are unanchored character classes, because CheckChar only ever
                    // tests a single character. The anchored ones (Ascii, GreetingMessage,
                    // SiteName, Domain) are tested the same way, one character at a time.
                    regx = "[0-9]";
                    break;

                case eInputType.ContractorPINCode:
                    regx = "[0-9*]";
                    break;

                case eInputType.ManagerPINCode:
                    regx = "[0-9#]";
                    break;

                case eInputType.AccessPinCode:
                    regx = "[0-9 ]";
                    break;

                case eInputType.Ascii:
                    regx = @"^[\x01-\x7f]*$";
                    break;

                // 番号コード
                case eInputType.RoomNo:
                    // Inside the brackets, ",-/" is a range from ',' to '/', so it admits ',',
                    // '-', '.' and '/'. Only upper-case letters are accepted.
                    regx = "[0-9A-Z .,-/ÅÆØ]";
                    break;

                case eInputType.RoomName:
                    // 0～9, A～Z, SPACE . , - / ÅÆØ @ # & 
                    regx = "[0-9A-Z " + @".,-/" + "ÅÆØ@#&]";
                    break;

                case eInputType.GreetingMessage:
                    regx = @"^[\x20-\x7eÅÆØæøåÁÀÂÄÇÉÈÊËÍÌÎÏÓÒÔÖÚÙÛÜáàâäçéèêëíìîïóòôößúùûü]*$";
                    break;

                case eInputType.SiteName:
                    regx = "^[0-9A-Z .,-/ÅÆØ@#&ÁÀÂÄÇÉÈÊËÍÌÎÏÓÒÔÖÚÙÛÜáàâäçéèêëíìîïóòôößúùûü]*$";
                    break;

                // NFCタグ
                case eInputType.NfcId:
                    // Hex digits are accepted in upper case only, so a typed 'a' is rejected.
                    regx = "[0-9A-F]";
                    break;

                // 英語、. , - /
                case eInputType.RestrictedAscii:
                    regx = "[0-9A-Z" + @".,-/" + "]";
                    break;

                case eInputType.IPAddress:
                    regx = "[0-9A-F.:]";
                    break;
                case eInputType.IPAddressIPv4:
                    regx = "[0-9.]";
                    break;
                case eInputType.IPAddressIPv6:
                    regx = "[0-9A-F:]";
                    break;
                case eInputType.Password:
                    regx = "[0-9A-Za-z]";
                    break;
                case eInputType.Domain:
                    regx = @"\A([A-Za-z0-9][A-Za-z0-9\-]{1,61}[A-Za-z0-9]\.)*([A-Za-z0-9][A-Za-z0-9\-]{0,61}[A-Za-z0-9]\.)+[A-Za-z]+\z";
                    break;
                case eInputType.NtpServer:
                    regx = "[0-9A-Za-z-.:]";
                    break;

                // リンク
                case eInputType.Link:
                    regx = "[0-9A-F]";
                    break;

                case eInputType.LinkDisp:
                    regx = "[0-9A-CS]";
                    break;
            }

            return regx;
        }

        /// <summary>
        /// キー入力チェック
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <param name="inputType">入力値チェック</param>
        /// <returns>判定結果</returns>
        public static bool CheckChar(char c, eInputType inputType)
        {
            var regx = GetRegx(inputType);
            // A new Regex is built on every call. GetRegx decides which characters pass.
            var r = new Regex(regx);
            // 入力制限正規表現に合致しているか
            return r.IsMatch(c.ToString());
        }

        /// <summary>
        /// バイト長チェック
        /// </summary>
        /// <param name="text">入力文字</param>
        /// <param name="selectionLength">選択している文字数</param>
        /// <param name="maxLen">バイト長</param>
        /// <returns>判定結果</returns>
        public static bool CheckMaxByteLength(string text, int selectionLength, int maxLen)
        {
            // A negative maxLen means no limit. PasteText documents -1 for this.
            if (maxLen < 0)
            {
                return true;
            }
            // Encoding.ASCII writes one byte for each UTF-16 char, turning non-ASCII chars into
            // '?', so this counts chars. Example: "ABCDE" with 2 chars selected gives 5 - 2 = 3,
            // which fits a maxLen of 4.
            var byteTxt = Encoding.ASCII.GetBytes(text);
            if (byteTxt.Length - selectionLength > maxLen) { return false; }
            return true;
        }

        /// <summary>
        /// キー入力チェック
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <param name="inputType">入力制限するか</param>
        /// <param name="control">テキストボックス</param>
        /// <returns>判定結果</returns>
        public static bool CheckInputChar(TextBoxBase control, char c, eInputType inputType, int maxLen)
        {
            // Control characters skip both the pattern check and the length check.
            if (Char.IsControl(c))
            {
                switch (c)
                {
                    // Tab, LF and CR are refused, so Enter and Tab never put text into the box.
                    case '\t':
                    case '\n':
                    case '\r':
                        return false;
                    default:
                        // Windows 7 でControl + Aの組み合わせキーが使用できないため、
                        // TextBoxの手動キー設定で追加された。
                        // もし、  TextBox_SystemId    のように複数の個所で出力する場合、
                        // イベント内で Control + a の確認しなければならずうまく動かなかった
                        // 可能性ありだったためここで対応を入れることにした。
                        // 以上
                        if ((c >= 0x7f && c <= 0x9f) || (c >= 0x09 && c < 0x0b))
                        {
                            return false;
                        }
                        return true;
                }
            }

            if (!CheckChar(c, inputType))
            {
                return false;
            }

            // The selected text will be replaced by c, so its length is subtracted from the
            // projected text plus c.
            if (!CheckMaxByteLength(control.Text + c.ToString(), control.SelectionLength, maxLen))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 貼り付けテキスト処理
        /// </summary>
        /// <param name="control">テキストボックス</param>
        /// <param name="inputType">入力制限するか</param>
        /// <param name="maxLen">バイト長、例えばRoomNoの場合は5、RoomNameの場合は48など、  ※-1の場合は制限しない</param>
        /// <param name="showPasteConfirm">貼り付け確認ダイアログを出すかどうか</param>
        public static void PasteText(TextBoxBase control, eInputType inputType, int maxLen, bool showPasteConfirm)
        {
            // The pasted text is filtered first, then length-checked, then written back with the
            // caret placed after it.
            string preText = control.Text;
            string pasteText = Clipboard.GetText();
            bool pasteAll = false;
            var appendText = string.Empty;

            int pasteText_;
            // For Numeric input, the whole clipboard must parse as an int or the paste is dropped
            // silently, and the confirm dialog is never shown. int.TryParse allows a sign and
            // surrounding spaces. The loop below then filters those out, so "-12" pastes as "12".
            if (inputType == eInputType.Numeric)
            {
                if ((!int.TryParse(pasteText, out pasteText_)) && (!string.IsNullOrEmpty(pasteText)))
                {
                    return;
                }
                showPasteConfirm = false;
            }

            foreach (char c in pasteText)
            {
                // Characters that are not allowed are skipped, and the allowed ones accumulate in
                // appendText.
                if (!CheckChar(c, inputType))
                {                    
                    // pasteAll makes the dialog appear at most once per paste, at the first
                    // illegal character. Answering No leaves the text box untouched.
                    if (!pasteAll)
                    {
                        if (showPasteConfirm)
                        {                       
                            // 入力規制と合致していない場合
                            if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALCHAR) == DialogResult.Yes)
                            {
                                // 全文貼り付けの場合はフラグを立てる
                                pasteAll = true;
                            }
                            else
                            {
                                // キャンセルが選択された場合は貼り付けを行わない
                                return;
                            }
                        }
                        else
                        {
                            // With no confirmation, illegal characters are dropped silently.
                            pasteAll = true;
                        }
                    }
                }
                else
                {
                    appendText += c.ToString();
                }
            }

            var selStart = control.SelectionStart;
            var selLength = control.SelectionLength;

            // This builds the would-be result by replacing the current selection with the filtered
            // text. Example: "1234" with SelectionStart 2 and SelectionLength 1, pasting "99",
            // gives "12994".
            string tempText = preText.Remove(selStart, selLength);
            tempText = tempText.Insert(selStart, appendText);
            control.SelectionLength = 0;

            // pasteAll is reused here as the truncation flag for the length check.
            pasteAll = false;
            // 貼り付けた結果、TextBoxの文字数制限を超えた場合
            if (!CheckMaxByteLength(tempText, 0, maxLen))
            {
                // A second dialog asks whether to paste even though the text is too long. No
                // cancels the whole paste.
                if (showPasteConfirm)
                {   // 上記で確認してなければ                 
                    if (W08_Confirm.Show(GTI.LangFile.RESIDENCE_ILLEGALLENGTH) == DialogResult.Yes)
                    {
                        pasteAll = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    pasteAll = true;
                }
            }

            if (pasteAll)
            {
                // 文字数制限を超えた場合は先頭から制限長までの文字列を貼り付けて終わり
                control.Text = tempText.Remove(maxLen);
                selStart = control.Text.Length;
            }
            else
            {
                control.Text = tempText;
                // Without truncation, the caret lands right after the inserted text. For "12994"
                // that is 2 + 2 = 4.
                selStart += appendText.Length;
            }
            control.SelectionStart = selStart;            
        }
        #endregion     

        #region 名称の南欧特殊文字⇔ASCII変換処理

        /// <summary>
        /// 指定テキストを南欧特殊文字(ANSI対応文字)の相互変換を行う。
        /// </summary>
        /// <param name="text">変換したい文字列。</param>
        /// <param name="bDisp">trueの場合は渡された文字列からANSI文字を復元する。</param>
        /// <returns>変換結果</returns>
        public static string ConvertSpecialChar(string text, bool bDisp)
        {
            var convertText = text;

            // Null and empty input both become "". ConvertNameSortSpecialChar relies on this to
            // avoid null.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            // When bDisp is false, the text is returned unchanged. Only display conversion swaps
            // the half-width forms ﾆ, ﾘ, ﾅ for Æ, Ø, Å.
            if (bDisp)
            {
                // 全角 = 半角
                convertText = text.Replace('ﾆ', 'Æ').Replace('ﾘ', 'Ø').Replace('ﾅ', 'Å');
            }

            return convertText;
        }

        /// <summary>
        /// 名称ソート用文字列へ作成する。
        /// 南欧特殊文字以外はそのまま返す。
        /// 南欧特殊文字の場合はASCIIで表示されるようシフトさせた文字へ変換して返す。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ConvertNameSortSpecialChar(string text)
        {
            // null・空文字を空文字に統一
            text = ConvertSpecialChar(text, false);
            // "ﾆ" を "ﾆ0" に変換
            text = text.Replace("ﾆ", "ﾆ0");
            // "ﾘ" を "ﾆ1" に変換
            text = text.Replace("ﾘ", "ﾆ1");
            // "ﾅ" を "ﾆ2" に変換
            text = text.Replace("ﾅ", "ﾆ2");
            // The three characters now share the prefix ﾆ and are told apart by the digits 0, 1, 2
            // that follow. The ﾆ replacement must run first. Otherwise the ﾆ produced for ﾘ or ﾅ
            // would be rewritten again, for example ﾆ1 would become ﾆ01.
            return text;
        }

        #endregion

        #region Links用⇔DataGridView変換処理

        /// <summary>
        /// Links用転送データへ変換
        /// </summary>
        /// <param name="data">ユーザーが入力した値</param>
        /// <param name="bDisp">goチャンネル用表示値への変換するならtrue</param>
        /// <returns>Links用転送データ</returns>
        public static string ConvertLinkData(string data, bool bDisp)
        {
            var tempData = "";

            // ブランク
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }

            // "0000" is treated like a blank link in both directions.
            if (data.Equals("0000"))
            {
                return "";
            }

            if (bDisp)
            {
                int goType;
                int goId;
                int lineType;
                // This throws FormatException if the data is not hex. Bits 0x600 mark the "C"
                // kind, bits 0x3800 hold the line letter, and the low 11 bits hold the ID.
                int buffs = Convert.ToInt32(data, 16);

                // Both bits of 0x600 must be set. Any IDs that reach the 1–500 check below are
                // under 0x200, so they never set both.
                if ((buffs & 0x600) == 0x600)
                {
                    goType = 0x600;
                }
                else
                {

                    goType = 0;
                }

                if ((buffs & 0x3800) == 0x800)
                {
                    lineType = 0x800;
                }
                else if ((buffs & 0x3800) == 0x1000)
                {
                    lineType = 0x1000;
                }
                else if ((buffs & 0x3800) == 0)
                {
                    lineType = 0;
                }
                else
                {
                    // Line bit patterns other than 0x800, 0x1000 or none are rejected.
                    throw new Exception(string.Format("Link Data Error! (Line) [{0}]", data));
                }

                // XOR clears the 0x600 marker from the 11-bit field. Example: 0xE01 & 0x7FF =
                // 0x601, and 0x601 ^ 0x600 = 1.
                goId = ((buffs & 0x7ff) ^ goType);

                // goA と goB
                if (goType == 0x600)
                {
                    // A "C" prefix is written before the line letter, so 0xE01 displays as "CA1".
                    // Only IDs 1 and 2 are valid for this kind.
                    tempData += "C";
                    if (goId != 1 && goId != 2)
                    {
                        throw new Exception(string.Format("Link Data Error! (ID:1 or 2) [{0}]", data));
                    }
                }
                else if (goId < 1 || goId > 500)
                {
                    throw new Exception(string.Format("Link Data Error! (ID:1 - 500) [{0}]", data));
                }

                switch (lineType)
                {
                    case 0x800:
                        tempData += "A";
                        break;
                    case 0x1000:
                        tempData += "B";
                        break;
                    case 0x0:
                        tempData += "S";
                        break;
                }

                tempData += goId;
            }
            else
            {
                // At least a letter and one more character are required. Int32.Parse below throws
                // if the rest is not decimal digits.
                if (data.Length < 2)
                {
                    throw new Exception(string.Format("Input Link Data Error! [{0}]", data));
                }

                int buffs = 0x0;
                int goId = 0;

                switch (data[0])
                {

                    case 'A':
                        buffs |= 0x800;
                        goId = Int32.Parse(data.Substring(1));
                        break;
                    case 'B':
                        buffs |= 0x1000;
                        goId = Int32.Parse(data.Substring(1));
                        break;
                    case 'S':
                        buffs |= 0x0;
                        goId = Int32.Parse(data.Substring(1));
                        break;
                    case 'C':
                        buffs |= 0x600;
                        // For "C" codes, the second character chooses the line bits and the ID
                        // starts at index 2.
                        if (data[1] == 'A')
                        {
                            buffs |= 0x800;
                        }
                        else if (data[1] == 'B')
                        {
                            buffs |= 0x1000;
                        }
                        else if (data[1] == 'S')
                        {
                            buffs |= 0x0;
                        }
                        else
                        {
                            throw new Exception(string.Format("Input Link Data Error! [{0}]", data));
                        }

                        goId = Int32.Parse(data.Substring(2));

                        if (goId < 1 || goId > 2)
                        {
                            throw new Exception(string.Format("Link Data Error! (ID:1 - 2) [{0}]", data));
                        }

                        break;
                    default:
                        throw new Exception(string.Format("Input Link Data Error! [{0}]", data));
                }

                // This 1–500 bound is applied to every letter, including "C" codes already limited
                // to 1–2.
                if (goId < 1 || goId > 500)
                {
                    throw new Exception(string.Format("Link Data Error! (ID:1 - 500) [{0}]", data));
                }

                buffs |= goId;

                // The result is formatted as 4 upper-case hex digits. Example: "A12" gives 0x800 |
                // 12 = 0x80C, so "080C". "CA1" gives 0x600 | 0x800 | 1 = 0xE01, so "0E01".
                tempData = buffs.ToString("X4");
            }

            return tempData;
        }

        #endregion

        #region HiDPI用スケール値計算

        /// <summary>
        /// HiDPI対応したコントロールのスケール値を取得する
        /// </summary>
        /// <returns>スケール値</returns>
        public static float getDpi(Control ctrl)
        {
            var screenRect = Screen.PrimaryScreen.Bounds;
            var graphics = ctrl.CreateGraphics();
            var dpiY = graphics.DpiY;
            graphics.Dispose();
            // The scale is relative to 96 DPI. Example: 144 DPI gives 1.5. Only the vertical DPI
            // of the control's Graphics is used.
            var scale = dpiY / 96f;
            return scale;
        }
        #endregion
        #region 入力チェック共通処理(グリッド用)

        /// <summary>
        /// キー入力チェック
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <param name="inputType">入力制限するか</param>
        /// <param name="grid">テキストボックス</param>
        /// <returns>判定結果</returns>
        public static bool CheckInputChar(C1FlexGrid grid, char c, eInputType inputType, int maxLen)
        {
            // This follows the same control-character rules as the TextBoxBase overload.
            if (Char.IsControl(c))
            {
                switch (c)
                {
                    case '\t':
                    case '\n':
                    case '\r':
                        return false;
                    default:
                        // Windows 7 でControl + Aの組み合わせキーが使用できないため、
                        // TextBoxの手動キー設定で追加された。
                        // もし、  TextBox_SystemId    のように複数の個所で出力する場合、
                        // イベント内で Control + a の確認しなければならずうまく動かなかった
                        // 可能性ありだったためここで対応を入れることにした。
                        // 以上
                        if ((c >= 0x7f && c <= 0x9f) || (c >= 0x09 && c < 0x0b))
                        {
                            return false;
                        }
                        return true;
                }
            }

            if (!CheckChar(c, inputType))
            {
                return false;
            }

            var control = new TextBox();
            // The length check reads the grid's active editor. The cast throws
            // InvalidCastException if that editor is not a TextBox.
            control = (TextBox)grid.Editor;

            // As with a text box, the characters selected in the editor are assumed to be replaced
            // by c when counting length.
            if (!CheckMaxByteLength(control.Text + c.ToString(), control.SelectionLength, maxLen))
            {
                return false;
            }

            return true;
        }
        #endregion
        #endregion
    }
}

/*
 * A TextBox that filters input by the InputType and MaxByteLen settings. WndProc intercepts typed
 * characters, remaps three specific code points to Latin letters and passes each character to
 * CommonFunc.CheckInputChar, dropping it if rejected. Paste messages are handled entirely by
 * CommonFunc.PasteText under the same settings.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 入力制限付きTextBoxクラス
    /// </summary>
    public class GTTextBox : TextBox , IGTControl
    {
        #region メンバ
        /// <summary>
        /// 入力タイプ
        /// </summary>
        private eInputType m_InputType;

        /// <summary>
        /// 最大入力バイト数
        /// </summary>
        private int m_iMaxByteLen = -1;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        #endregion


        #region プロパティ

        /// <summary>
        /// 入力タイプ設定プロパティ
        /// </summary>
        [Description("入力種別"),
        DefaultValue(eInputType.Ascii)]
        public eInputType InputType
        {
            get
            {
                return m_InputType;
            }
            set
            {
                m_InputType = value;
            }
        }

        /// <summary>
        /// 最大入力バイト数
        /// </summary>
        [Description("最大入力バイト数 制限しない場合は-1を指定してください。"),
        DefaultValue(-1)]
        public int MaxByteLen
        {
            get
            {
                return this.m_iMaxByteLen;
            }
            set
            {
                this.m_iMaxByteLen = value;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GTTextBox()
        {
            this.InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ウィンドウメッセージに対する処理
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // These are the Win32 message codes for a typed character and a paste.
            const int WM_CHAR = (0x0102);    //文字入力時に発生するメッセージ
            const int WM_PASTE = (0x0302);  //クリップボードからTextboxに貼り付けた時に発生するメッセージ

            switch (m.Msg)
            {
                // WParam carries the character code of the typed key.
                case WM_CHAR:
                    //入力された文字を取得する
                    KeyPressEventArgs ex = new KeyPressEventArgs((Char)m.WParam.ToInt32());
                    
                    // 半角カナとして入力された文字を欧文字に変換する
                    if (ex.KeyChar == 65414)
                    {
                        ex.KeyChar = 'Æ';
                        // WParam is rewritten as well as the local copy, because the base WndProc
                        // inserts whatever WParam holds.
                        m.WParam = (IntPtr)(Int32)ex.KeyChar;
                    }
                    else if (ex.KeyChar == 65432)
                    {
                        ex.KeyChar = 'Ø';
                        m.WParam = (IntPtr)(Int32)ex.KeyChar;
                    }
                    else if (ex.KeyChar == 65413)
                    {
                        ex.KeyChar = 'Å';
                        m.WParam = (IntPtr)(Int32)ex.KeyChar;
                    }

                    // The check gets the possibly remapped character and the current byte limit.
                    // If it is rejected, returning before base.WndProc means the character never
                    // reaches the text.
                    if (!CommonFunc.CheckInputChar(this, ex.KeyChar, this.InputType, this.MaxByteLen))
                    {
                        ex.Handled = true;
                        return;
                    }
                    break;

                case WM_PASTE:
                    // The base class never sees the paste message, so the default paste does not
                    // run, and PasteText alone decides what is inserted.
                    CommonFunc.PasteText(this, this.InputType, this.MaxByteLen, false);
                    return;
            }

            //そのほかのメッセージ(基底クラスのやつ
            base.WndProc(ref m);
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
        #endregion
    }
}

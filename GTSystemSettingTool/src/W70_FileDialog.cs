/*
 * Wraps an open or save file dialog limited to one of four file kinds and records the chosen path.
 * ShowOpenFileDialog or ShowSaveFileDialog stores the kind in Extension, builds the filter with
 * GetFilterString and attaches m_OpenFileDialog_FileOk. That handler rechecks the chosen file's
 * extension against the same filter before FileName and SafeFileName are set. Dispose releases the
 * most recently created dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace GTSystemSettingTool
{
    public class W70_FileDialog : IDisposable
    {
        /// <summary>
        /// 拡張子種別
        /// </summary>
        public enum eExtension
        {
            setting,
            comparete,
            pict,
            firmware
        }

        /// <summary>
        /// 拡張子種別
        /// </summary>
        public eExtension Extension
        {
            get;
            set;
        }

        /// <summary>
        /// 選択したファイルフルパス
        /// </summary>
        public String FileName
        {
            get;
            private set;
        }

        /// <summary>
        /// 選択したファイル名
        /// </summary>
        public String SafeFileName
        {
            get;
            private set;
        }

        /// <summary>
        /// フィルター文字列
        /// </summary>
        /// <returns></returns>
        private String GetFilterString()
        {
            // Stays empty for a value outside the four cases.
            String filter = "";
            switch (Extension)
            {
                case eExtension.setting:
                    // Each filter has the form "description|pattern", and FileOk reads the part
                    // after the bar.
                    filter = "gtn (*.gtn)|*.gtn";
                    break;
                case eExtension.comparete:
                    // Two patterns joined by a semicolon accept either extension.
                    filter = "gtn,ghn (*.gtn,*.ghn)|*.gtn;*.ghn";
                    break;
                case eExtension.pict:
                    filter = "gtnb (*.gtnb)|*.gtnb";
                    break;
                case eExtension.firmware:
                    filter = "bin (*.bin)|*.bin";
                    break;
            }
            return filter;
        }

        /// <summary>
        /// ダイアログ
        /// </summary>
        private FileDialog m_FileDialog;

        /// <summary>
        /// ファイルを開くダイアログを表示
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public DialogResult ShowOpenFileDialog(eExtension extension)
        {
            // 初期化
            this.Extension = extension;
            // A new dialog is created on every call and kept in m_FileDialog for Dispose.
            this.m_FileDialog = new OpenFileDialog();
            this.m_FileDialog.Filter = this.GetFilterString();
            this.m_FileDialog.FileOk += this.m_OpenFileDialog_FileOk;

            // Returns the dialog's result; FileName changes only if the FileOk check passed.
            return this.m_FileDialog.ShowDialog();
        }

        /// <summary>
        /// ファイルを保存するダイアログを表示
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public DialogResult ShowSaveFileDialog(eExtension extension)
        {
            // 初期化
            this.Extension = extension;

            this.m_FileDialog = new SaveFileDialog();
            this.m_FileDialog.Filter = this.GetFilterString();
            this.m_FileDialog.FileOk += this.m_OpenFileDialog_FileOk;

            return this.m_FileDialog.ShowDialog();
        }


        #region イベント

        /// <summary>
        /// ファイルが選ばれたときの処理
        /// </summary>
        void m_OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //拡張子のチェック
            String s = this.GetFilterString().Split('|')[1].Replace("*", "");
            FileDialog fd = (FileDialog)sender;

            // The pattern part with stars removed turns "*.gtn;*.ghn" into ".gtn;.ghn"; picking
            // a.ghn gives ".ghn", which is contained, so the file is accepted.
            if (!s.Contains(Path.GetExtension(fd.FileName)))
            {
                // Cancelling FileOk keeps the dialog open so the user can pick another file.
                e.Cancel = true;
                return;
            }

            //ユーザーが正しい拡張子を選び、選択を決定したタイミングで
            //ファイル名とファイル名（パス付き）を記憶しておく
            this.FileName = fd.FileName;
            // Set only here, so after a cancel or a rejected pick both keep their previous values.
            this.SafeFileName = Path.GetFileName(fd.FileName);
        }

        #endregion


        #region IDisposable メンバ

        /// <summary>
        /// リソースの開放
        /// </summary>
        public void Dispose()
        {
            if (this.m_FileDialog != null)
            {
                this.m_FileDialog.Dispose();
                // Cleared so that a second Dispose does nothing.
                this.m_FileDialog = null;
            }
        }

        #endregion
    }
}

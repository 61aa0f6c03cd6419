/*
 * Shows a progress bar for the compare-and-merge work and lets other threads drive it. CountUp
 * clamps each value into the bar's range. When it is called off the UI thread, it runs the update
 * through a synchronous Invoke, so the caller waits until the redraw is done. ShownEvent is
 * supplied by the caller and set by CM_Progress_Shown, so a waiting thread can learn the form is
 * on screen before it sends counts.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace GTSystemSettingTool.CompareAndMerge
{
    public partial class CM_Progress : W00_HelpWindowBase
    {
        protected override CreateParams CreateParams
        {
            get
            {
                //Formにクローズボタンを表示しない
                const int CP_NOCLOSE_BUTTON = 0x200;
                CreateParams myCp = base.CreateParams;
                // The flag is ORed into the base class style, so the styles the base form already
                // chose are kept.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        public ManualResetEvent ShownEvent { get; set; }

        #region //コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CM_Progress()
        {
            InitializeComponent();

            // 言語設定
            SetLanguage();

            this.progressBar1.Value = 0;
        }

        #endregion

        #region //言語設定
        /// <summary>
        /// 言語ファイル読み込み
        /// </summary>
        public override void SetLanguage()
        {
            //MessageBoxは文字列にて指定されているタイトル以外は言語変更無効
            this.Text = GTI.LangFile.MENU_FILE_COMPARE_MERGE.Replace("&&", "&");
        }
        #endregion

        #region //Publicメソッド
        /// <summary>
        /// プログレスバーを更新する。
        /// </summary>
        /// <param name="count"></param>
        public void CountUp(int count)
        {
            MethodInvoker action = null;//デリゲート変数

            //最大値以上、最小値以下のケース
            if (count < this.progressBar1.Minimum)
            {
                count = this.progressBar1.Minimum;
            }
            // Capping at Maximum - 1 leaves room for the count + 1 step below, which would
            // otherwise throw when count equals Maximum. With Minimum 0 and Maximum 100, a count
            // of 150 becomes 99, so Value goes to 100 and then back to 99.
            if (count >= this.progressBar1.Maximum)
            {
                count = this.progressBar1.Maximum - 1;
            }

            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = new MethodInvoker(
                        () =>
                        {
                            //前の値に戻す（再描画しない前提）
                            this.progressBar1.Value = count + 1;
                            this.progressBar1.Value = count;
                            //コントロールの再描画を要求する
                            this.Refresh();
                        });
                }
                this.Invoke(action);
            }
            else
            {
                //前の値に戻す（再描画しない前提）
                this.progressBar1.Value = count + 1;
                this.progressBar1.Value = count;
                //コントロールの再描画を要求する
                this.Refresh();
            }
        }

        #endregion

        #region //イベントハンドラ
        private void CM_Progress_Shown(object sender, EventArgs e)
        {
            // ShownEvent must be assigned before the form is shown, since this handler calls Set
            // on it directly.
            this.ShownEvent.Set();
        }
        #endregion
    }
}

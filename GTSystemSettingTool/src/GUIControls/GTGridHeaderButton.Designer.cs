using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// ヘッダー用ボタン
    /// </summary>
    public class GTGridHeaderButton : Button
    {
        #region 定数

        /// <summary>
        /// 描画：Firstループの数
        /// </summary>
        private const int STEP = 2;

        #endregion

        #region フィールド

        /// <summary>クリック判定フラグ</summary>
        private bool m_isClick;

        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region プロパティ

        /// <summary>
        /// クリックフラグ (コード専用)
        /// </summary>
        private bool IsClick
        {
            get
            {
                return this.m_isClick;
            }
            set
            {
                // コードによる判定フラグのセット
                this.m_isClick = value;
                // 描画処理
                this.Refresh();
            }
        }

        /// <summary>
        /// 右ボタン主行可能か
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool CanClick { get; set; }

        #endregion

        #region コンストラクタ

        public GTGridHeaderButton() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// マウスボタンが押されたときに発生するイベント
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // 主要ボタン判定
            if (mevent.Button == MouseButtons.Left || mevent.Button == MouseButtons.Right)
            {
                // 主要ボタン押下検出 かつ 右ボタン主行判定可の判定
                if (this.CanClick)
                {
                    // クリック判定フラグON
                    this.IsClick = true;
                    // コントロールにフォーカスを設定
                    this.Focus();
                }
            }

            base.OnMouseDown(mevent);
        }

        #endregion    
       
        #region コントロールイベントハンドラ

        /// <summary>
        /// フォーカスが別コントロールへ移ったときのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void GHGridHeaderButton_Leave(object sender, System.EventArgs e)
        {
            // クリック判定フラグOFF
            this.IsClick = false;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void GHGridHeaderButton_Paint(object sender, PaintEventArgs e)
        {
            using (var p = new Pen(System.Drawing.Color.Black))
            using (Brush bgb = new SolidBrush(this.BackColor))
            using (Brush fgb = new SolidBrush(this.ForeColor))
            {
                // 描画対象全体を背景色で塗りつぶす
                e.Graphics.FillRectangle(bgb, this.ClientRectangle);

                // 四辺座標を格納する変数郡
                int l, r, t, b;

                // 指定コントロール内サイズを取得
                l = this.ClientRectangle.Left;
                r = this.ClientRectangle.Right - 1;
                t = this.ClientRectangle.Top;
                b = this.ClientRectangle.Bottom - 1;

                // 線色の赤成分、緑青成分取得
                var colr = p.Color.R;
                var colgb = p.Color.G + p.Color.B;

                for (var i = 0; i < STEP; i++)
                {
                    var li = 59 * (i + 1);          // etc: 59 -> 118
                    var ri = 127 * (i + 1);         // etc: 127 -> 254
                    Color c_lt;
                    Color c_rb;
                    if (IsClick)
                    {
                        c_lt = Color.FromArgb(li, li, li);
                        c_rb = Color.FromArgb(ri, ri, ri);
                    }
                    else
                    {
                        c_lt = Color.FromArgb(ri, ri, ri);
                        c_rb = Color.FromArgb(li, li, li);
                    }

                    if (i + 1 == STEP)
                    {
                        // アンチエイリアスを有効にする
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        // 枠線倍線対応（赤線NG）
                        p.Width = 1.7f;
                    }

                    // 左辺、上辺
                    p.Color = c_lt;
                    e.Graphics.DrawLine(p, l + i, t + i, r - i, t + i);
                    e.Graphics.DrawLine(p, l + i, t + i, l + i, b - i);

                    //右辺、下辺
                    p.Color = c_rb;
                    e.Graphics.DrawLine(p, r - i, t + i, r - i, b - i);
                    e.Graphics.DrawLine(p, l + i, b - i, r - i, b - i);
                }

                // 終了時はアンチエイリアスを無効にしておく
                e.Graphics.SmoothingMode = SmoothingMode.Default;

                // 文字位置を設定
                var sf = new StringFormat();

                // 水平：中央
                sf.Alignment = StringAlignment.Center;
                // 垂直：中央
                sf.LineAlignment = StringAlignment.Center;

                // テキスト描画
                e.Graphics.DrawString(this.Text, this.Font, fgb, this.ClientRectangle, sf);
            }
        }

        #endregion

        #region デザイナー

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GTGridHeaderButton
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GHGridHeaderButton_Paint);
            this.Leave += new System.EventHandler(this.GHGridHeaderButton_Leave);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

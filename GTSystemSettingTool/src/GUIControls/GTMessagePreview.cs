/*
 * Previews a message that scrolls horizontally in one of two modes. In NSB mode each character is
 * centered in a fixed cell of m_CharMaxWidth, the timer moves the text 3 pixels per tick, and the
 * interval comes from the speed. In DMB mode characters are drawn at their measured widths, the
 * timer ticks every 600 ms, and each tick moves m_Speed pixels. Start picks the mode, estimates
 * the scroll length and starts the timer only when scrolling is needed; the tick handler moves m_X
 * and repaints, OnPaint draws at m_X while scrolling and at the aligned position otherwise, and
 * Stop resets everything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// メッセージプレビューコントロール
    /// </summary>
    public class GTMessagePreview : UserControl
    {
        #region メンバー変数

        /// <summary>
        /// DMBの速度微調整項目数
        /// </summary>
        private const int SPEED_CONTROL = 3;

        /// <summary>
        /// DMBのスクロール間隔
        /// </summary>
        private const int DMB_SPEED = 600;

        /// <summary>
        /// The estimated pixel length the text scrolls before it wraps back; set by Start.
        /// </summary>
        private int m_messageWidth;

        /// <summary>
        /// The current horizontal draw position while scrolling; it falls each tick and is reset by
        /// Stop and on wrap.
        /// </summary>
        private int m_X;

        /// <summary>
        /// In NSB mode this scales the timer interval; in DMB mode it is the pixel step per tick.
        /// </summary>
        private int m_Speed;

        /// <summary>
        /// The fixed character cell width for NSB mode, measured once in the constructor.
        /// </summary>
        private int m_CharMaxWidth;

        private string m_message;

        private HorizontalAlignment  m_messageAlign;

        private IContainer components;

        private System.Windows.Forms.Timer timerScroll;

        /// <summary>
        /// DMBのスピード微調整値
        /// </summary>
        private readonly int[] SPEED_CONTROL_DMB = { 10, 9, 9, 9, 9, 9, 10, 10, 10, 10 };
        #endregion

        #region プロパティ
        /// <summary>
        /// DMBまたはNSBコントロールのメッセージ部分の条件
        /// </summary>
        [Browsable(true)]
        [Description("メッセージ")]
        public string Message
        {
            get
            {
                return this.m_message;
            }
            set
            {
                // Message must not be null, since OnPaint and Start call members on it; setting it
                // repaints at once.
                m_message = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// DMBまたはNSBコントロールのメッセージ部分の位置
        /// </summary>
        [Description("メッセージの表示位置")]
        [Browsable(true)]
        public HorizontalAlignment MessageAlign
        {
            get
            {
                return this.m_messageAlign;
            }
            set
            {
                this.m_messageAlign = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// スクロール表示中かどうか
        /// </summary>
        [Category("表示")]
        [Description("")]
        [Browsable(false)]
        public bool IsPlay
        {
            get
            {
                return this.timerScroll.Enabled;
            }
        }

        /// <summary>
        /// フォントを取得します。
        /// </summary>
        [Browsable(false)]
        public override Font Font { get; set; }

        /// <summary>
        /// NSB設定かどうか取得します。
        /// </summary>
        private bool IsNsb { get; set; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// GTMessagePreviewクラスの新しいインスタンスを初期化します。
        /// </summary>
        public GTMessagePreview()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            m_message = string.Empty;
            m_messageAlign = HorizontalAlignment.Left;
            int charWidth = 0;

            // Takes the widest of character codes 32 to 125 in the font set by
            // InitializeComponent, rounds it down to even and subtracts 2, so a widest width of 15
            // gives 12. Later Font changes do not rerun this measurement.
            for (int i = 32; i < 126;i++ )
            {
                char c = (char)i;
                charWidth = (int)this.CreateGraphics().MeasureString(c.ToString(), this.Font).Width;
                if (charWidth > m_CharMaxWidth)
                {
                    m_CharMaxWidth = charWidth;
                }
            }
            if ((m_CharMaxWidth % 2) != 0)
            {
                m_CharMaxWidth--;
            }
            m_CharMaxWidth = m_CharMaxWidth - 2;
        }
        #endregion
        #region イベント

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="speed">速度</param>
        /// <param name="isNsb">NSBかどうか</param>
        public void Start(int speed, bool isNsb)
        {
            IsNsb = isNsb;
            if (IsNsb)
            {
                // Speed 5 with m_CharMaxWidth 14 gives ceil(5 × 14 × 0.5) = 35, so the interval is
                // 105 ms; speed 10 gives 0, and Start returns without starting the timer.
                this.m_Speed = (int)Math.Ceiling((10 - speed) * 14.0 * (7D / m_CharMaxWidth));

                //文字数*最大文字幅の長さになる 
                m_messageWidth = this.m_CharMaxWidth * this.Message.Length;
            }
            else
            {
                // speed indexes SPEED_CONTROL_DMB, so it must be 0–9 or an
                // IndexOutOfRangeException is thrown. Speed 5 gives 10 + 10 + (9 - 0) = 29 pixels
                // per tick, and speed 0 gives 15.
                this.m_Speed = 10 + speed * 2 + (this.SPEED_CONTROL_DMB[speed] - (5 - speed));

                //文字列幅の1.5倍を大体の文字列の長さとする。
                m_messageWidth = (int)this.CreateGraphics().MeasureString(this.Message, this.Font).Width + (int)(this.CreateGraphics().MeasureString(this.Message, this.Font).Width / 2);
            }
            
            if (this.m_Speed == 0)
            {
                return;
            }

            // An NSB message of 16 characters or fewer falls to the second branch. It scrolls at
            // the 600 ms interval only if its estimated width exceeds the control; otherwise the
            // timer stays off and the text is drawn at its aligned position.
            if (IsNsb && Message.Length > 16)
            {
                this.timerScroll.Interval = this.m_Speed * SPEED_CONTROL;
                this.timerScroll.Start();
            }
            else
            {
                if (m_messageWidth > this.Width)
                {
                    this.timerScroll.Interval = DMB_SPEED;
                    this.timerScroll.Start();
                }
            }           
        }

        /// <summary>
        /// ストップ
        /// </summary>
        public void Stop()
        {
            this.timerScroll.Stop();
            // With m_X reset and the timer off, the next paint uses the aligned position again.
            this.m_X = 0;
            this.Refresh();
        }

        /// <summary>
        /// タイマー処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // Once the text has moved its full estimated length left, NSB restarts from the right
            // edge and DMB restarts at 0.
            if (-this.m_X < this.m_messageWidth)
            {
                this.m_X -= IsNsb ? SPEED_CONTROL:this.m_Speed;
            }
            else
            {
                this.m_X = IsNsb ? this.Width : 0;
            }

            this.Refresh();
        }

        public void Refresh(bool isNsb)
        {
            // Switches between fixed-cell and proportional drawing without touching the timer.
            this.IsNsb = isNsb;
            this.Refresh();
        }
        /// <summary>
        /// ペイント
        /// </summary>
        /// <param name="e">描画イベント引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!(this.Message.Equals(string.Empty)))
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                PointF point = this.GetTextDrawPoint(e.Graphics);

                if (this.timerScroll.Enabled)
                {
                    // While scrolling, m_X replaces the aligned X, but the vertical offset is
                    // kept.
                    point.X = (float)this.m_X;
                }
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    float startX = 0.0F;
                    if (IsNsb)
                    {
                        foreach (char c in Message)
                        {
                            // Centers each glyph in its m_CharMaxWidth cell; a 9-pixel glyph in a
                            // 12-pixel cell starts 1.5 pixels in, and the next cell begins 12
                            // pixels later whatever the glyph width.
                            startX = (m_CharMaxWidth - e.Graphics.MeasureString(c.ToString(), Font).Width);
                            e.Graphics.DrawString(c.ToString(), this.Font, brush, point.X + (startX / 2F), point.Y);
                            point.X = point.X + m_CharMaxWidth;
                        }
                    }
                    else
                    {
                        foreach (char c in Message)
                        {
                            e.Graphics.DrawString(c.ToString(), this.Font, brush, point.X, point.Y);
                            point.X += e.Graphics.MeasureString(c.ToString(), Font).Width;
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 描画位置取得
        /// </summary>
        /// <param name="g">グラフィック情報</param>
        /// <returns>描画位置</returns>
        private PointF GetTextDrawPoint(Graphics g)
        {
            // A Fixed3D border moves the text 5 pixels down. For Center and Right the whole string
            // is measured, so text wider than the control gets a negative X.
            float y = (this.BorderStyle == BorderStyle.Fixed3D) ? 5 : 0;
            PointF p = new PointF(0, y);

            switch (this.MessageAlign)
            {
                case HorizontalAlignment.Left:
                    p.X = 0;
                    break;
                case HorizontalAlignment.Center:
                    p.X = (this.Width - g.MeasureString(this.Message, Font).Width) / 2;
                    break;
                case HorizontalAlignment.Right:
                    p.X = this.Width - g.MeasureString(this.Message, this.Font).Width;
                    break;
            }

            return p;
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            this.components = new Container();
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerScroll
            // 
            this.timerScroll.Tick += new EventHandler(this.timerScroll_Tick);
            // 
            // GTMessagePreview
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.Black;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Font = new Font("Verdana", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(10, 200, 192);
            this.Margin = new Padding(6);
            this.Name = "GTMessagePreview";
            this.Size = new Size(232, 36);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Draws a custom header strip whose cells come from the ClsHeader entries in Headers, laid out
 * left to right in the order Headers.Values enumerates them. The Paint handler fills a vertical
 * gradient background and an outer frame. Then, for each visible entry, it computes a cell
 * rectangle, optionally fills it with the entry's own gradient, places the text through
 * GetTextDrawPoint and draws a separator. A two-row column is an upper entry (IsDivideRow and
 * IsUpside) followed directly by its lower entry; the upper one does not advance the running X, so
 * the lower one lands beneath it. Editing Headers does not repaint the control by itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    public class GTGtidHeader : UserControl
    {
        #region メンバー変数
        /// <summary>
        /// Only the values and their enumeration order affect painting; the keys are never read
        /// here.
        /// </summary>
        public Dictionary<string, ClsHeader> Headers;

        private IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// GTGtidHeaderクラスの新しいインスタンスを初期化します。
        /// </summary>
        public GTGtidHeader()
        {
            InitializeComponent();
            this.Headers = new Dictionary<string,ClsHeader>();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">描画イベントのステータス</param>
        private void GTGtidHeader_Paint(object sender, PaintEventArgs e)
        {
            using (Brush highLight = new SolidBrush(Color.Gray))
            using (Brush foreColor = new SolidBrush(this.ForeColor))
            using (Pen lineHighLightPen = new Pen(highLight, 2))
            using (Pen lineShadowPenHigh = new Pen(Color.FromArgb(224, 220, 204)))
            using (Pen lineShadowPenMid = new Pen(Color.FromArgb(214, 210, 194)))
            using (Pen lineShadowPenLow = new Pen(Color.FromArgb(204, 200, 184)))
            {
                Rectangle clientRect = this.ClientRectangle;
                
                //背景にグラデーションを掛ける（上：明るい色←下：背景色）
                Color upColor = GetBrightnessChangeColor(this.BackColor, 40);
                // Each channel is raised by 40 and capped at 255, so a BackColor of (200, 230,
                // 240) gives a top color of (240, 255, 255), fading to BackColor at the bottom.
                using (Brush gradBrush = new LinearGradientBrush(ClientRectangle, upColor, this.BackColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(gradBrush, clientRect);
                }
                
                //外枠
                e.Graphics.DrawRectangle(lineShadowPenLow, 0, 0, clientRect.Width - 1, clientRect.Height - 1);
                // These three bottom lines stack a gray line and two progressively lighter lines
                // to shade the strip's lower edge.
                e.Graphics.DrawLine(lineHighLightPen, 1, clientRect.Height, clientRect.Width - 2, clientRect.Height);
                e.Graphics.DrawLine(lineShadowPenMid, 1, clientRect.Height - 2, clientRect.Width - 2, clientRect.Height - 2);
                e.Graphics.DrawLine(lineShadowPenHigh, 1, clientRect.Height - 3, clientRect.Width - 2, clientRect.Height - 3);
                
                // drawRect.X is the running left edge carried across loop iterations, starting at
                // 1; width, Y and height are reset for each entry.
                Rectangle drawRect = new Rectangle(1, 2, 1, clientRect.Height - 3);
                //ここから枠内の描画
                {
                    Rectangle tmpRect;
                    bool isLeft = true;
                    foreach (ClsHeader h in Headers.Values)
                    {
                        // Hidden entries are skipped before X advances, so they take no horizontal
                        // space.
                        if (!h.Visible)
                        {
                            continue;
                        }

                        drawRect.Width = h.Width;
                        drawRect.Y = 2;
                        if (h.IsDivideRow) //二段表示
                        {
                            // Each row gets half of Height - 3 by integer division; for a 40-pixel
                            // control that is 18, so the upper cell is Y 2, height 18 and the
                            // lower cell is Y 18, height 18.
                            drawRect.Height = (clientRect.Height - 3) / 2;
                            if (!h.IsUpside)
                            {
                                drawRect.Y = drawRect.Height;
                            }
                        }
                        else
                        {
                            drawRect.Height = clientRect.Height - 3;
                        }

                        // Inflate(-1, -1) plus the three adjustments below nets X + 2, Width - 3,
                        // Height - 2 with Y unchanged; (1, 2, 80, 37) becomes (3, 2, 77, 35).
                        tmpRect = drawRect;
                        tmpRect.Inflate(-1, -1);
                        tmpRect.X += 1;
                        tmpRect.Y -= 1;
                        tmpRect.Width -= 1;

                        // Color equality also compares whether a color is a known color, so a
                        // FromArgb value with the same components as Control is still filled; only
                        // the known Control color leaves the strip background showing.
                        if (h.BackColor != Color.FromKnownColor(KnownColor.Control))
                        {
                            Color drawColor = GetBrightnessChangeColor(h.BackColor, 40);
                            // The gradient spans the whole control rather than the cell, so the
                            // color at each height follows the strip's vertical position, and a
                            // lower-row cell gets the darker part.
                            using (Brush brush = new LinearGradientBrush(this.ClientRectangle, drawColor, h.BackColor, LinearGradientMode.Vertical))
                            {
                                e.Graphics.FillRectangle(brush, tmpRect);   //見出し背景
                            }
                        }

                        tmpRect = drawRect;
                        tmpRect.Width -= 4;
                        // True only for the lower cell of a two-row column, which makes
                        // GetTextDrawPoint align that text to the cell bottom.
                        bool shoudWrapDivideRow = (h.IsDivideRow && (!h.IsUpside));

                        Point drawPoint = GetTextDrawPoint(e.Graphics, tmpRect, h.Text, shoudWrapDivideRow);

                        // DrawString wraps within the text width; the height is the full control
                        // height, so wrapped text can run past the cell's own height.
                        SizeF size = new SizeF((float)tmpRect.Width, (float)clientRect.Height);
                        RectangleF layoutRect = new RectangleF(drawPoint, size);
                        e.Graphics.DrawString(h.Text, this.Font, foreColor, layoutRect);    //見出し描画

                        // Single-row and lower-row entries advance X by their width; an upper-row
                        // entry leaves X in place so its lower partner starts at the same X.
                        if ((h.IsDivideRow == false) || (h.IsUpside == false))
                        {
                            drawRect.X += h.Width;

                            if (h.IsDivideRow)
                            {
                                // Only the first two-row column shifts X back one pixel; isLeft is
                                // cleared then and not set again during this paint.
                                if (isLeft)
                                {
                                    drawRect.X -= 1;
                                    isLeft = false;
                                }
                            }
                        }
                        // After the advance, X is the cell's right edge, so single and lower cells
                        // get a vertical divider there; upper cells get a horizontal rule along
                        // the bottom of the upper half instead.
                        if (!h.IsUpside)
                        {
                            e.Graphics.DrawLine(lineShadowPenLow, drawRect.X, drawRect.Y + 3, drawRect.X, clientRect.Height - 5);    //見出し右辺
                        }
                        else
                        {
                            e.Graphics.DrawLine(lineShadowPenLow, drawRect.X + 5, drawRect.Height - 1, (int)(drawRect.Width * 1.5), drawRect.Height - 1);    //見出し下辺
                        }   
                    }
                }
            }
        }

        /// <summary>
        /// 指定したテキストの描画位置座標を算出します。
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="r">矩形</param>
        /// <param name="text">描画する文字列</param>
        /// <returns>描画位置</returns>
        private Point GetTextDrawPoint(Graphics g, Rectangle r, string text)
        {
            SizeF strSize = g.MeasureString(text, this.Font);
            Point p = new Point((r.X + 4), ((this.Height + 1) - (int)strSize.Height) / 2);
            return p;
        }

        /// <summary>
        /// 指定したテキストの描画位置座標を算出します。
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="r">矩形</param>
        /// <param name="text">描画する文字列</param>
        /// <param name="isBottom">描画文字が下段かどうか</param>
        /// <returns>描画位置</returns>
        private Point GetTextDrawPoint(Graphics g,Rectangle r, string text, bool isBottom)
        {
            // Measuring with r.Width makes the height account for text wrapped inside the cell.
            SizeF strSize = g.MeasureString(text, this.Font, r.Width);
            Point p;

            int i;
            // Text that parses as an integer is centered in r; any other text is left-aligned 2
            // pixels in. For r.X 3, width 76 and a 20-pixel-wide number, X is 5 + 28 = 33.
            int X = (int.TryParse(text, out i)) ? (r.X + 2) + ((r.Width - (int)strSize.Width) / 2) : r.X + 2;
            // A top or single cell centers using only r.Height, not r.Y; a bottom cell sits 2
            // pixels above r's bottom. With text 14 high, a 37-high single cell gives Y 12, and a
            // lower cell at Y 18, height 18 gives 18 + 18 - 14 - 2 = 20.
            int Y = (isBottom == false ? ((r.Height + 1) - (int)strSize.Height) / 2 : (((r.Y + r.Height) - (int)strSize.Height) - 2));

            p = new Point(X, Y);

            return p;
        }

        /// <summary>
        /// 色の明るさを変更して返す
        /// </summary>
        /// <param name="baseColor">基準の色</param>
        /// <param name="bright">明るさの基準</param>
        /// <returns>色</returns>
        private Color GetBrightnessChangeColor(Color baseColor, int bright)
        {
            // The three-argument FromArgb yields an opaque color, so any alpha in baseColor is
            // dropped; a negative bright darkens instead.
            return Color.FromArgb(GetSafeColor(baseColor.R + bright), GetSafeColor(baseColor.G + bright), GetSafeColor(baseColor.B + bright));
        }

        /// <summary>
        /// Keeps each channel within 0–255 so FromArgb does not throw; 280 becomes 255 and -15
        /// becomes 0.
        /// </summary>
        private int GetSafeColor(int iColor)
        {
            if (iColor > 255)
            {
                iColor = 255;
            }
            else if (iColor < 0)
            {
                iColor = 0;
            }
            return iColor;
        }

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
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Margin = new Padding(0);
            this.Name = "GTGtidHeader";
            this.Size = new Size(150, 24);
            this.Paint += new PaintEventHandler(this.GTGtidHeader_Paint);
            this.ResumeLayout(false);
        }

        #region クラスの宣言
        /// <summary>
        /// ヘッダークラスを表します。
        /// </summary>
        public class ClsHeader
        {
            #region プロパティ
            /// <summary>
            /// ヘッダーテキストを取得または設定します。
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// 幅を取得または設定します。
            /// </summary>
            public int Width { get; set; }

            /// <summary>
            /// ヘッダーが表示されるかどうかを取得または設定します。
            /// </summary>
            public bool Visible { get; set; }

            /// <summary>
            /// ヘッダーの背景色を取得または設定します。
            /// </summary>
            public Color BackColor { get; set; }

            /// <summary>
            /// 2段表示かどうかを取得または設定します。
            /// </summary>
            public bool IsDivideRow { get; set; }

            /// <summary>
            /// ヘッダーテキストが上段にあるかどうかを取得または設定します。
            /// </summary>
            public bool IsUpside { get; set; }
            #endregion

            #region コンストラクタ/デストラクタ
            /// <summary>
            /// ClsHeaderクラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="text">文字列</param>
            /// <param name="width">幅</param>
            /// <param name="visible">表示状態</param>
            /// <param name="backColor">背景色</param>
            public ClsHeader(string text, int width, bool visible, Color backColor)
            {
                this.Text = text;
                this.Width = width;
                this.Visible = visible;
                this.BackColor = backColor;
                // This overload always produces a single-row header.
                IsDivideRow = false;
                IsUpside = false;
            }

            /// <summary>
            /// ClsHeaderクラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="text">ヘッダーテキスト</param>
            /// <param name="width">幅</param>
            /// <param name="visible">表示状態</param>
            /// <param name="backColor">背景色</param>
            /// <param name="isDivideRow">二段表示かどうか</param>
            /// <param name="isUpside">ヘッダーテキストが上段にあるかどうか</param>
            public ClsHeader(string text, int width, bool visible, Color backColor, bool isDivideRow, bool isUpside)
            {
                this.Text = text;
                this.Width = width;
                this.Visible = visible;
                this.BackColor = backColor;
                this.IsDivideRow = isDivideRow;
                this.IsUpside = isUpside;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}

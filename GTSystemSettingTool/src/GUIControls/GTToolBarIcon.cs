/*
 * A toolbar button of 60 by 60 that shows an image above a caption. The image and caption are held
 * in IconImage and LabelText. Only the Load handler copies them into the picture box and label, so
 * they must be set before the control loads, and later changes to the properties do not reach the
 * screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// ShortCutToolボタンUserControl
    /// </summary>
    public class GTToolBarIcon : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pict;
        private System.Windows.Forms.Label label;

        /// <summary>
        /// 表示イメージを取得/設定する
        /// </summary>
        [Category("表示"), Browsable(true)]
        public System.Drawing.Image IconImage { get; set; }
        /// <summary>
        /// 表示テキストを取得/設定する
        /// </summary>
        [Category("表示"), Browsable(true)]
        public string LabelText { get; set; }
        /// <summary>
        /// ShortCutToolボタンUserControlクラスのインスタンス化を行う
        /// </summary>
        public GTToolBarIcon()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ShortCutToolボタンUserControlクラスのインスタンス化と同時に、表示イメージ/表示テキストの設定を行う
        /// </summary>
        /// <param name="img">表示するイメージ</param>
        /// <param name="text">表示テキスト</param>
        public GTToolBarIcon(System.Drawing.Image img, string text)
        {
            //コンポーネントを初期化する
            InitializeComponent();
            this.IconImage = img;
            this.LabelText = text;
        }

        /// <summary>
        /// 画面のロードと同時に、表示イメージ/表示テキストの設定を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GTToolBarIcon_Load(object sender, EventArgs e)
        {
            // A null IconImage leaves the picture box empty, and a null LabelText clears the
            // label's default caption.
            this.pict.Image = this.IconImage;
            this.label.Text = this.LabelText;
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">管理リソースが破棄される場合 true。それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.pict = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pict)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Top;
            this.label.Location = new System.Drawing.Point(0, 32);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(60, 27);
            this.label.TabIndex = 1;
            this.label.Text = "アイコンの説明";
            // 
            // pict
            // 
            this.pict.Dock = System.Windows.Forms.DockStyle.Top;
            this.pict.Location = new System.Drawing.Point(0, 0);
            this.pict.Name = "pict";
            this.pict.Size = new System.Drawing.Size(60, 32);
            this.pict.TabIndex = 0;
            this.pict.TabStop = false;
            // 
            // GTToolBarIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.pict);
            this.Name = "GTToolBarIcon";
            this.Size = new System.Drawing.Size(60, 60);
            this.Load += new EventHandler(GTToolBarIcon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pict)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

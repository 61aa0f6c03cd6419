/*
 * Provides four numeric boxes for one dotted IPv4 address and keeps each octet in range when a box
 * loses focus. Each of the first three Validated handlers clamps its own octet and then reruns the
 * fourth-octet handler, because the allowed last octet depends on the first three. TextChanged
 * trims text longer than MaxLength. ValidatedMethod runs all four checks for callers that need
 * them without a focus change, and ToString joins the octets only when every box has text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    public class GTIPv4 : UserControl
    {
        #region プロパティ
        /// <summary>
        /// 属性のリスト
        /// </summary>
        public List<GTTextBox> TxtList
        {
            get
            {
                return this.m_txtBoxList;
            }
        }
        #endregion

        #region メンバー変数
        /// <summary>
        /// Filled in the constructor in the order txtIp1 to txtIp4; GTIPAdress holds this same
        /// list, so its order and count matter there too.
        /// </summary>
        private List<GTTextBox> m_txtBoxList = new List<GTTextBox>();

        private IContainer components;
        private GTTextBox txtIp3;
        private GTTextBox txtIp4;
        private Label lblperiod3;
        private GTTextBox txtIp1;
        private Label label1;
        private GTTextBox txtIp2;
        private Label label2;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// GTIPv4クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GTIPv4()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the boxes; adding them earlier would
            // store nulls.
            this.m_txtBoxList.Add(this.txtIp1);
            this.m_txtBoxList.Add(this.txtIp2);
            this.m_txtBoxList.Add(this.txtIp3);
            this.m_txtBoxList.Add(this.txtIp4);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 選択している形式で文字列に変換します。
        /// </summary>
        /// <returns>IPアドレス</returns>
        public override string ToString()
        {
            string returnString = string.Empty;

            // isEmpty stays true only while every box has text; one empty box makes ToString
            // return an empty string.
            bool isEmpty = true;

            foreach (GTTextBox txt in this.m_txtBoxList)
            {
                if (string.IsNullOrEmpty(txt.Text))
                {
                    isEmpty = false;
                    break;
                }
            }

            if (isEmpty)
            {
                returnString += this.txtIp1.Text + ".";
                returnString += this.txtIp2.Text + ".";
                returnString += this.txtIp3.Text + ".";
                returnString += this.txtIp4.Text;
            }

            return returnString;
        }
        #endregion

        #region イベント

        /// <summary>
        /// 1桁目の値のValidatedイベント
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtIp1_Validated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIp1.Text))
            {
                return;
            }

            // int.Parse accepts only integer text and throws FormatException on anything else. For
            // example, "0" becomes "1" and "250" becomes "223".
            int base1 = int.Parse(this.txtIp1.Text);

            //先頭は1以上。ネットワーク番号として割り当てられない0を弾く。
            if (base1 < 1)
            {
                this.txtIp1.Text = "1";
            } 
            else if(base1 > 223)
            {
                this.txtIp1.Text = "223"; //223は指定できる最上位の値。
            }

            this.txtIp4_Validated(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// 2桁目の値のValidatedイベント
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtIp2_Validated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIp2.Text))
            {
                return;
            }

            // The second and third octets are clamped to 0–255; "300" becomes "255".
            int minus = int.Parse(this.txtIp2.Text);

            if (minus < 0)
            {
                this.txtIp2.Text = "0";
            }
            else if (minus > 255)
            {
                this.txtIp2.Text = "255";
            }

            // Rechecks the fourth octet because the 223.255.255.x rule depends on this octet as
            // well.
            this.txtIp4_Validated(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// 3桁目の値のValidatedイベント
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtIp3_Validated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIp3.Text))
            {
                return;
            }

            int minus = int.Parse(this.txtIp3.Text);

            if (minus < 0)
            {
                this.txtIp3.Text = "0";
            }
            else if (minus > 255)
            {
                this.txtIp3.Text = "255";
            }

            this.txtIp4_Validated(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// 4桁目の値のValidatedイベント
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtIp4_Validated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIp4.Text))
            {
                return;
            }

            // As in ToString, isEmpty is true only when all four boxes have text; only then do the
            // address-specific limits apply.
            bool isEmpty = true;

            foreach (GTTextBox txt in this.m_txtBoxList)
            {
                if (string.IsNullOrEmpty(txt.Text))
                {
                    isEmpty = false;
                    break;
                }
            }

            int minus = int.Parse(this.txtIp4.Text);
            
            if (isEmpty)
            {
                // ネットワークアドレス1.0.0.0を割り当てようとしてないかチェック。
                int base1 = int.Parse(this.txtIp1.Text);
                int base2 = int.Parse(this.txtIp2.Text);
                int base3 = int.Parse(this.txtIp3.Text);
                if ((base1 == 1) && (base2 == 0) && (base3 == 0) && (minus < 1))
                {
                    this.txtIp4.Text = "1";
                }

                // 割り当て可能な最上位の223.255.255.xは、末尾を254で止める。255はブロードキャスト用。
                if ((base1 == 223) && (base2 == 255) && (base3 == 255))
                {
                    if (minus > 254)
                    {
                        this.txtIp4.Text = "254";
                        return;
                    }
                } 
                else if (minus > 255)
                {
                    this.txtIp4.Text = "255";
                    return;
                }    
            }
            else
            {
                // While any other box is empty, only the plain 0–255 range is enforced.
                if (minus < 0)
                {
                    this.txtIp4.Text = "0";
                    return;
                }

                if (minus > 255)
                {
                    this.txtIp4.Text = "255";
                }
            }
            
        }

        /// <summary>
        /// テキストが変更された際のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_TextChanged(object sender, System.EventArgs e)
        {
            // MaxLength limits only typed input, so text assigned in code can be longer; "1234" is
            // cut to "123". Setting Text raises TextChanged again, and that call finds the length
            // within range and stops.
            TextBox tb = (TextBox)sender;
            if (tb.Text.Length > tb.MaxLength)
            {
                tb.Text = tb.Text.Substring(0, tb.MaxLength);
            }
        }

        /// <summary>
        /// バリデートメソッド
        /// </summary>
        public void ValidatedMethod()
        {
            // Octets 1 to 3 are clamped before the final fourth-octet check, so that check sees
            // their final values; each handler skips a box that is empty.
            this.txtIp1_Validated(null, System.EventArgs.Empty);
            this.txtIp2_Validated(null, System.EventArgs.Empty);
            this.txtIp3_Validated(null, System.EventArgs.Empty);
            this.txtIp4_Validated(null, System.EventArgs.Empty);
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
            this.lblperiod3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtIp2 = new GTTextBox();
            this.txtIp4 = new GTTextBox();
            this.txtIp1 = new GTTextBox();
            this.txtIp3 = new GTTextBox();
            this.SuspendLayout();
            // 
            // lblperiod3
            // 
            this.lblperiod3.AutoSize = true;
            this.lblperiod3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblperiod3.Location = new System.Drawing.Point(262, 5);
            this.lblperiod3.Name = "lblperiod3";
            this.lblperiod3.Size = new System.Drawing.Size(12, 16);
            this.lblperiod3.TabIndex = 1;
            this.lblperiod3.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(78, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(170, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            // 
            // txtIp2
            // 
            this.txtIp2.InputType = eInputType.Numeric;
            this.txtIp2.Location = new System.Drawing.Point(93, 3);
            this.txtIp2.MaxLength = 3;
            this.txtIp2.Name = "txtIp2";
            this.txtIp2.Size = new System.Drawing.Size(75, 19);
            this.txtIp2.TabIndex = 1;
            this.txtIp2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtIp2.Validated += new System.EventHandler(this.txtIp2_Validated);
            // 
            // txtIp4
            // 
            this.txtIp4.InputType = eInputType.Numeric;
            this.txtIp4.Location = new System.Drawing.Point(277, 3);
            this.txtIp4.MaxLength = 3;
            this.txtIp4.Name = "txtIp4";
            this.txtIp4.Size = new System.Drawing.Size(75, 19);
            this.txtIp4.TabIndex = 3;
            this.txtIp4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtIp4.Validated += new System.EventHandler(this.txtIp4_Validated);
            // 
            // txtIp1
            // 
            this.txtIp1.InputType = eInputType.Numeric;
            this.txtIp1.Location = new System.Drawing.Point(1, 3);
            this.txtIp1.MaxLength = 3;
            this.txtIp1.Name = "txtIp1";
            this.txtIp1.Size = new System.Drawing.Size(75, 19);
            this.txtIp1.TabIndex = 0;
            this.txtIp1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtIp1.Validated += new System.EventHandler(this.txtIp1_Validated);
            // 
            // txtIp3
            // 
            this.txtIp3.InputType = eInputType.Numeric;
            this.txtIp3.Location = new System.Drawing.Point(184, 3);
            this.txtIp3.MaxLength = 3;
            this.txtIp3.Name = "txtIp3";
            this.txtIp3.Size = new System.Drawing.Size(75, 19);
            this.txtIp3.TabIndex = 2;
            this.txtIp3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtIp3.Validated += new System.EventHandler(this.txtIp3_Validated);
            // 
            // GTIPv4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblperiod3);
            this.Controls.Add(this.txtIp2);
            this.Controls.Add(this.txtIp4);
            this.Controls.Add(this.txtIp1);
            this.Controls.Add(this.txtIp3);
            this.Name = "GTIPv4";
            this.Size = new System.Drawing.Size(355, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

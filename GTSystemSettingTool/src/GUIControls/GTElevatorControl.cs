/*
 * One row of settings for a single elevator group: an ID label, a connected or not-connected
 * choice, a make/break relay choice and an action time from 1 to 600 seconds. The connection
 * combo's change handler enables or disables the relay and time inputs. The constructor's first
 * selections trigger that handler, so a new row starts with both inputs disabled. The inner
 * controls are public, so the owner reads and writes the row's values through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTSystemSettingTool.GUIControls
{
    /// <summary>
    /// 機種別設定項目：システム設定：エレベータUserControl
    /// </summary>
    public class GTElevatorControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private int m_ID;                       //!< 設定グループIDを保持する
        public System.Windows.Forms.Label lblID;
        public System.Windows.Forms.ComboBox cmbConnect;
        public System.Windows.Forms.ComboBox cmbRelay;
        public System.Windows.Forms.Label lblUnit;
        public GTNumericUpDown nudActionTime;

        /// <summary>
        /// 設定グループIDを取得/設定する
        /// </summary>
        [Browsable(true)]
        public int ID
        {
            get { return m_ID; }
            set 
            {
                m_ID = value;
                //!< 設定グループIDに応じてラベルの設定を行う
                lblID.Text = string.Format("ID {0, 2}", m_ID); 
            }
        }

        /// <summary>
        /// 機種別設定項目：システム設定：エレベータUserControlインスタンスを生成する
        /// </summary>
        public GTElevatorControl()
        {
            InitializeComponent();
            // InitializeComponent has already wired the handler, so moving from no selection to
            // index 0 fires cmbConnect_SelectedIndexChanged and disables the relay and time
            // inputs.
            cmbConnect.SelectedIndex = 0;
            cmbRelay.SelectedIndex = 0;
        }

        /// <summary>
        /// 接続情報の選択が変更された場合、リレーの表示/非表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbConnect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the first item, the not-connected choice; any other index enables both
            // inputs.
            if (cmbConnect.SelectedIndex == 0)
            {
                this.cmbRelay.Enabled = false;
                this.nudActionTime.Enabled = false;
            }
            else
            {
                this.cmbRelay.Enabled = true;
                this.nudActionTime.Enabled = true;
            }
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">管理リソースが破棄される場合 true。それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 機種別設定項目：システム設定：エレベータUserControlのコンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.lblID = new System.Windows.Forms.Label();
            this.cmbConnect = new System.Windows.Forms.ComboBox();
            this.cmbRelay = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.nudActionTime = new GTNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudActionTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(3, 7);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(34, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID XX";
            // 
            // cmbConnect
            // 
            this.cmbConnect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbConnect.FormattingEnabled = true;
            this.cmbConnect.Items.AddRange(new object[] {
            "未接続",
            "接続"});
            this.cmbConnect.Location = new System.Drawing.Point(44, 4);
            this.cmbConnect.Margin = new System.Windows.Forms.Padding(0);
            this.cmbConnect.Name = "cmbConnect";
            this.cmbConnect.Size = new System.Drawing.Size(102, 20);
            this.cmbConnect.TabIndex = 1;
            this.cmbConnect.SelectedIndexChanged += new EventHandler(cmbConnect_SelectedIndexChanged);
            // 
            // cmbRelay
            // 
            this.cmbRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbRelay.FormattingEnabled = true;
            this.cmbRelay.Items.AddRange(new object[] {
            "make",
            "break"});
            this.cmbRelay.Location = new System.Drawing.Point(153, 4);
            this.cmbRelay.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRelay.Name = "cmbRelay";
            this.cmbRelay.Size = new System.Drawing.Size(125, 20);
            this.cmbRelay.TabIndex = 2;
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(330, 7);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(43, 20);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "秒";
            // 
            // nudActionTime
            // 
            this.nudActionTime.Default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudActionTime.Digits = 0;
            this.nudActionTime.EmptySetDefault = false;
            this.nudActionTime.Location = new System.Drawing.Point(284, 5);
            this.nudActionTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudActionTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudActionTime.Name = "nudActionTime";
            this.nudActionTime.Size = new System.Drawing.Size(43, 19);
            this.nudActionTime.TabIndex = 5;
            this.nudActionTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudActionTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // GTElevatorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.nudActionTime);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cmbRelay);
            this.Controls.Add(this.cmbConnect);
            this.Controls.Add(this.lblID);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GTElevatorControl";
            this.Size = new System.Drawing.Size(376, 28);
            ((System.ComponentModel.ISupportInitialize)(this.nudActionTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

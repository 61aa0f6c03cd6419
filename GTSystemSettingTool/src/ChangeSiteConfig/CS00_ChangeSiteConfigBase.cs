using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using CommLib;

namespace GTSystemSettingTool.ChangeSiteConfig
{
    /// <summary>
    /// サイトコンフィグ変更用 フォームベース
    /// </summary>
    [ToolboxItem(false)]
    public class CS00_ChangeSiteConfigBase : UserControl
    {
        /// <summary>
        /// グリッド列：ユニット名
        /// </summary>
        protected const int COL_UNIT_NAME = 0;

        /// <summary>
        /// グリッド列：使用/未使用
        /// </summary>
        protected const int COL_IS_USE = 1;

        /// <summary>
        /// グリッド行：定数行
        /// </summary>
        protected const int ROW_CONST = 0;

        /// <summary>
        /// グリッドスタイル：見出し
        /// </summary>
        protected const string GRID_STYLE_ID = "Id";

        /// <summary>
        /// グリッドスタイル：利用不可
        /// </summary>
        protected const string GRID_STYLE_INVALID = "Invalid";

        /// <summary>
        /// グリッドスタイル：利用可
        /// </summary>
        protected const string GRID_STYLE_VALID = "Valid";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ＷｉｎＧＴ未使用ユニットセル背景色
        /// </summary>
        protected readonly Color COLOR_UNUSABLE = SystemColors.ControlDark;

        /// <summary>
        /// ＷｉｎＧＴＭＣ設定値エラーセル背景色
        /// </summary>
        protected readonly Color COLOR_ERR = Color.Red;

        /// <summary>
        /// 通常背景色
        /// </summary>
        protected readonly Color COLOR_NOMAL = Color.Empty;

        /// <summary>
        /// ヘッダー行高さ
        /// </summary>
        protected int ROW_HEGITH_HEADER = 30;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CS00_ChangeSiteConfigBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示文言の設定
        /// </summary>
        protected virtual void SetLanguage()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// 表示データ更新
        /// </summary>
        protected virtual void RefreshDispData()
        {
        }

        /// <summary>
        /// サイトコンフィグの内容をチェックし、画面ＤＢクラスに設定する。
        /// </summary>
        /// <returns>True:確定可能 False:確定不可能</returns>        
        public virtual bool FixedSiteConfg()
        {
            // A screen that does not override this never blocks confirmation.
            return true;
        }

        /// <summary>
        /// サイトコンフィグの表示値の妥当性チェックを行う。
        /// </summary>
        /// <returns>True:確定可能 False:確定不可能</returns>        
        public virtual bool CheckValue()
        {
            // A screen that does not override this always passes the check.
            return true;
        }

        /// <summary>
        /// グリッドにスタイルを登録する。
        /// </summary>
        /// <param name="grid">スタイルを設定するグリッド</param>
        protected void AddGridStyle(C1FlexGrid grid)
        {
            CellStyle style;

            // 見出し
            style = grid.Styles.Add(GRID_STYLE_ID);
            // The colour is copied from the Fixed style when this runs. Later changes to Fixed do
            // not reach this style.
            style.BackColor = grid.Styles.Fixed.BackColor;
            style.Border.Style = BorderStyleEnum.Groove;

            // 利用不可
            style = grid.Styles.Add(GRID_STYLE_INVALID);
            // This is the same colour as COLOR_UNUSABLE.
            style.BackColor = SystemColors.ControlDark;
            style.ForeColor = SystemColors.GrayText;
            style.Border.Color = SystemColors.Control;

            // 利用可
            style = grid.Styles.Add(GRID_STYLE_VALID);
            // These values are copied from Normal so that a cell switched from Invalid back to
            // Valid looks like an ordinary cell.
            style.BackColor = grid.Styles.Normal.BackColor;
            style.ForeColor = grid.Styles.Normal.ForeColor;
            style.Border.Color = grid.Styles.Normal.Border.Color;

        }

        /// <summary>
        /// グリッドコントロールでキーが押された時のイベント(グリッド上でDeleteで値クリア)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        protected void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            // This is an exact type match, so a grid of a class derived from C1FlexGrid is ignored
            // and its Delete key is not handled here.
            if (sender.GetType() != typeof(C1FlexGrid))
            {
                return;
            }

            // Deleteキー
            if (e.KeyCode == Keys.Delete)
            {
                C1FlexGrid grid = (C1FlexGrid) sender;

                CellRange r = ((C1FlexGrid)sender).Selection;
                // The selection bounds are inclusive, so a single selected cell still runs once.
                // Every row in the range is visited, including fixed rows such as ROW_CONST.
                for (int rowIdx = r.r1; rowIdx <= r.r2; rowIdx++)
                {
                    for (int colIdx = r.c1; colIdx <= r.c2; colIdx++)
                    {
                        // チェックボックス列の場合はOFF
                        if (grid.Cols[colIdx].DataType == typeof(bool))
                        {
                            // The last argument turns off coercion. False is already a bool, so it
                            // is written to the cell as is. Cells in columns of any other type
                            // keep their values.
                            grid.SetData(rowIdx, colIdx, false, false);
                        }
                    }
                }

                // セル選択状態にする
                ((C1FlexGrid)sender).Select(0, 0);

                // イベントの伝搬を防ぐ
                e.Handled = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CS00_ChangeSiteConfigBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CS00_ChangeSiteConfigBase";
            this.Size = new System.Drawing.Size(848, 473);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

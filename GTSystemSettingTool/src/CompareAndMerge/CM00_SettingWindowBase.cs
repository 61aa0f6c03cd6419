/*
 * Provides the base UserControl for the compare-and-merge setting windows, with virtual hooks that
 * do nothing or return true until a subclass overrides them. It also reports progress: assigning a
 * nonzero ProgCount forwards the count to ProgressDialog on that dialog's own UI thread, and
 * ProgressDialogClose pauses and then closes the dialog the same way. Subclasses share one set of
 * grid column names, colors, style names and column indexes, all copied from GTCMBaseGrid so they
 * match the grid control.
 */
using GTC = GTSystemSettingTool.Common;

using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace GTSystemSettingTool.CompareAndMerge
{
	/// <summary>
	/// 全ウインドウ共通の継承元となるコントロールです
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public class CM00_SettingWindowBase : UserControl, ILangChangable
	{
        private System.ComponentModel.IContainer components;

        public CM00_SettingWindowBase()
		{
            InitializeComponent();
		}

        public virtual void SetLanguage()
        {
            //dummy
        }

        public virtual void RefreshDispData()
        {
            //dummy
        }

        /// <summary>
        /// The default returns true, so a window that does not override this passes the value
        /// check.
        /// </summary>
        public virtual bool CheckValues()
        {
            //dummy
            return true;
        }

        /// <summary>
        /// The default returns true without storing anything, so callers treat a window without an
        /// override as saved successfully.
        /// </summary>
        public virtual bool SetUnitData()
        {
            //dummy
            return true;
        }

        public virtual void DispWindow()
        {
            //dummy
        }

        public virtual bool DataValidated()
        {
            //dummy
            return true;
        }

        /// <summary>
        /// The default returns true, so a window without an override is treated as fixed.
        /// </summary>
        public virtual bool CheckFixed()
        {
            //dummy
            return true;
        }

        protected virtual void InitializeGrid()
        {
            //dummy
        }

        protected virtual void InitializeGrid(object obj)
        {
            //dummy
        }

        #region プロパティ

        /// <summary>
        /// データをサーバーから取得済みかを示す値を取得/設定します
        /// </summary>
        /// <value><c>true</c> if this instance is data load; otherwise, <c>false</c>.</value>
        protected bool IsDataLoad { get; set; }

        /// <summary>
        /// プログレスバーのリンク
        /// </summary>
        protected CM_Progress ProgressDialog { get; set; }

        /// <summary>
        /// プログレスバー制御
        /// </summary>
        protected int ProgCount
        {
            get
            {
                return m_ProgCount;
            }
            set
            {
                m_ProgCount = value;

                // A value of zero is stored but not forwarded, so resetting the counter sends
                // nothing to the dialog. With a dialog set, ProgCount = 3 stores 3 and calls
                // ProgressCountup(3).
                if ((value != 0) && (ProgressDialog != null))
                {
                    ProgressCountup(m_ProgCount);
                }
            }
        }
        private int m_ProgCount;

        #endregion

        #region プログレスバー

        /// <summary>
        /// プログレスバーの更新
        /// </summary>
        /// <param name="count"></param>
        private void ProgressCountup(int count)
        {
            // Invoke needs a live window handle, so if the dialog is not yet created or is already
            // disposed, the count is dropped silently rather than sent.
            if ((ProgressDialog != null) &&
                ProgressDialog.IsHandleCreated &&
                !ProgressDialog.IsDisposed)
            {
                // Invoke runs CountUp on the dialog's UI thread and blocks the caller until it
                // returns, so a worker thread can report progress without touching the control
                // directly.
                ProgressDialog.Invoke(
                    (MethodInvoker)delegate
                    { ProgressDialog.CountUp(count); }
                );
            }
        }

        /// <summary>
        /// プログレスバーを閉じます
        /// </summary>
        protected void ProgressDialogClose()
        {
            // The calling thread waits 500 ms before the close is sent to the dialog, and this
            // delay happens even when no dialog is set.
            Thread.Sleep(500);
            if ((ProgressDialog != null) &&
                ProgressDialog.IsHandleCreated &&
                !ProgressDialog.IsDisposed)
            {
                // The close runs on the dialog's UI thread through Invoke, and it is skipped under
                // the same handle and disposal checks used for counting.
                ProgressDialog.Invoke(
                    (MethodInvoker)delegate
                    { ProgressDialog.Close(); }
                );
            }
        }
        #endregion

        #region グリッド関連定数

        protected readonly string COL_NAME_NUMERIC = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_NUMERIC;

        protected readonly string COL_NAME_NO = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_ROOMNO;

        protected readonly string COL_NAME_NAME = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_RESIDNAME;

        protected readonly string COL_NAME_IPADDR = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_IPADDR;

        protected readonly string COL_NAME_ACC_CODE = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_ACC_CODE; 

        protected readonly string COL_NAME_ACC_KIND = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_ACC_KIND;

        protected readonly string COL_NAME_ACC_NOTE = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_ACC_NOTE; 

        protected readonly string COL_NAME_RESID_LINK = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLNAME_RESID_LINK;

        protected static readonly Color COLOR_NORMAL = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLOR_NORMAL;
        protected static readonly Color COLOR_ERR = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLOR_ERR;
        protected static readonly Color COLOR_EMPTY = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLOR_EMPTY;
        protected static readonly Color COLOR_DIFF = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COLOR_DIFF;

        protected static readonly string STYLE_SAME = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_SAME;
        protected static readonly string STYLE_DIFF = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_DIFF;
        protected static readonly string STYLE_EMPTY = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_EMPTY;
        public static readonly string STYLE_ERR = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_ERR;
        public static readonly string STYLE_COPY = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_COPY;
        public static readonly string STYLE_UNDO_ON = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_UNDO_ON;
        public static readonly string STYLE_UNDO_OFF = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_UNDO_OFF;
        protected static readonly string STYLE_INVALID = GTSystemSettingTool.GUIControls.GTCMBaseGrid.STYLE_INVALID;

        public static readonly string COPY_LEFT = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COPY_LEFT;
        public static readonly string COPY_RIGHT = GTSystemSettingTool.GUIControls.GTCMBaseGrid.COPY_RIGHT;


        // コンペア＆マージPG

        protected const int COL_CONST_UNDO = 0;
        protected const int COL_CONST2 = 1;
        protected const int ROW_CONST1 = 0;
        protected const int ROW_CONST2 = 1;


        /// <summary>
        /// In layout 1, each TARGET and TARGET_ITEM pair shares one index, and the two copy columns
        /// (3 and 4) sit between target 1 (2) and target 2 (5).
        /// </summary>
        protected const int COL1_TARGET1 = 2;
        protected const int COL1_TARGET1_ITEM = 2;
        protected const int COL1_COPY_LEFT = 3;
        protected const int COL1_COPY_RIGHT = 4;
        protected const int COL1_TARGET2 = 5;
        protected const int COL1_TARGET2_ITEM = 5;

        /// <summary>
        /// In layout 3, target 1 starts at 2 and target 2 is at 7, with the copy columns at 5 and
        /// 6, so columns 3 and 4 carry no named constant here.
        /// </summary>
        protected const int COL3_TARGET1 = 2;
        protected const int COL3_COPY_LEFT = 5;
        protected const int COL3_COPY_RIGHT = 6;
        protected const int COL3_TARGET2 = 7;

        #endregion

        #region 数値キーのみ
        /// <summary>
        /// 数値のみ
        /// </summary>
        protected readonly char[] NUM_KEY = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        #endregion

        #region コンポーネント

        /// <summary>
        /// The designer container is released only when disposing is true, meaning an explicit
        /// Dispose call rather than finalization. The base class is always called.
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
        /// Sets the default 640 by 530 size with font-based scaling, and suspends layout until
        /// these values are all applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CM00_SettingWindowBase";
            this.Size = new System.Drawing.Size(640, 530);
            this.ResumeLayout(false);
        }

        #endregion
	}
}

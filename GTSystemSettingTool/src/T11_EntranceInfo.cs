/*
 * Edits a fixed grid of 512 rows of entrance entries (building ID, entrance ID, number, name) for
 * the unit currently selected in the unit data group. When the control becomes visible it takes
 * the selected unit key, loads that unit's entrance data into the grid and recolors every row from
 * its building and entrance IDs and the site settings. Cell edits mark the unit as being edited
 * and clamp the ID columns. DataValidated, also run by the refresh button, commits the pending
 * edit, moves non-empty rows to the top in ID order, runs required-field and duplicate checks that
 * paint failing cells, and on success writes the rows back to the unit data. The IsReset and
 * IsRefresh flags mute the change handler while the code rewrites cells itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool
{
	/// <summary>
	/// [T11]玄関子機情報
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public partial class T11_EntranceInfo : T00_TabWindowBase
	{
		#region --- field ---
		/// <summary>
		/// These names key both the grid columns and the header band's Headers collection, so
		/// SetLanguage and the comparer reach matching columns through the same strings.
		/// </summary>
		public const string COL_NO = "colNo";						// 追番
		public const string COL_BUILD_ID = "colBuildID";			// 棟ID
		public const string COL_ENTRANCE_ID = "colEntranceID";		// 集玄ID
		public const string COL_ENTRANCE_NO = "colNum";				// 集玄番号
		public const string COL_ENTRANCE_NAME = "colName";			// 集玄名称

		/// <summary>
		/// Pixel widths; the header band's width and offset in InitializeGrid are computed from
		/// them.
		/// </summary>
		private const int COL_WIDTH_NO = 30;			// 追番
		private const int COL_WIDTH_BUILD_ID = 65;      // 棟ID
		private const int COL_WIDTH_ENTRANCE_ID = 65;   // 集玄ID
		private const int COL_WIDTH_NUM = 80;			// 集玄番号
		private const int COL_WIDTH_NAME = 350;			// 集玄名称
		#endregion

		public T11_EntranceInfo()
		{
			// Must come first: InitializeGrid and SetLanguage both use the controls created here.
			InitializeComponent();
			// Adds the columns and header entries that SetLanguage then looks up by name, so this
			// call has to precede it.
			InitializeGrid();

			this.SetLanguage();
		}

		#region --- プロパティ ---
		/// <summary> 設定値リセット </summary>
		private bool IsReset { get; set; }
		/// <summary> ユニットキー </summary>
		private string UnitKey { get; set; }
		/// <summary> Refresh状態 </summary>
		private bool IsRefresh { get; set; }
		/// <summary> 編集状態 </summary>
		private bool IsEditStatus { get; set; }
		#endregion

		#region --- メソッド ---

		/// <summary>
		/// GridView初期化処理
		/// </summary>
		private void InitializeGrid()
		{
			// ヘッダースタイル
			gtGridEntranceInfo.EnableHeadersVisualStyles = false;									// ヘッダーのスタイルを変更するためのフラグ
			// Header height is fixed so the header band, sized to the same height below, keeps
			// overlaying it exactly.
			gtGridEntranceInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			gtGridEntranceInfo.ColumnHeadersHeight = 45;          									// ヘッダーの高さ
			gtGtidHeader.Height = gtGridEntranceInfo.ColumnHeadersHeight;
			// Spans the four data columns: 65 + 65 + 80 + 350 + 1 = 561 pixels.
			gtGtidHeader.Width = COL_WIDTH_BUILD_ID + COL_WIDTH_ENTRANCE_ID + COL_WIDTH_NUM + COL_WIDTH_NAME + 1;
			// Shifted right by the sequence column's 30 pixels plus 1, so the band begins where
			// the building ID column begins.
			gtGtidHeader.Location = new Point(gtGridEntranceInfo.Location.X + COL_WIDTH_NO + 1, gtGridEntranceInfo.Location.Y + 1);
			// Header texts start blank; SetLanguage fills them from the language file.
			gtGtidHeader.Headers.Add(COL_BUILD_ID, new GTGtidHeader.ClsHeader("", COL_WIDTH_BUILD_ID, true, Color.FromKnownColor(KnownColor.Control)));
			gtGtidHeader.Headers.Add(COL_ENTRANCE_ID, new GTGtidHeader.ClsHeader("", COL_WIDTH_ENTRANCE_ID, true, Color.FromKnownColor(KnownColor.Control)));
			gtGtidHeader.Headers.Add(COL_ENTRANCE_NO, new GTGtidHeader.ClsHeader("", COL_WIDTH_NUM, true, Color.FromKnownColor(KnownColor.Control)));
			gtGtidHeader.Headers.Add(COL_ENTRANCE_NAME, new GTGtidHeader.ClsHeader("", COL_WIDTH_NAME, true, Color.FromKnownColor(KnownColor.Control)));

			// カラム
			gtGridEntranceInfo.GridType = GTGrid.eGridType.EntranceInfo;					// ダブルクリック設定を継承させるため
			// Sequence column; its numbers 1 to 512 come from Clear and SetSortedData, not from
			// unit data.
			gtGridEntranceInfo.Columns.Add(new GTGridTextBoxColumn(COL_NO, "", COL_WIDTH_NO, DataGridViewContentAlignment.MiddleCenter, true));									// 追番
			// Building ID is a numeric entry of up to 2 characters; the change handler further
			// clamps it to 1..32.
			gtGridEntranceInfo.Columns.Add(new GTGridTextBoxColumn(COL_BUILD_ID, GTI.LangFile.LBL_BUILDING_ID, COL_WIDTH_BUILD_ID, DataGridViewContentAlignment.MiddleRight, false, eInputType.Numeric, 2));								// 棟ID:半角数値2桁
			// Entrance ID likewise takes up to 2 digits and is clamped to 1..16 in the change
			// handler.
			gtGridEntranceInfo.Columns.Add(new GTGridTextBoxColumn(COL_ENTRANCE_ID, GTI.LangFile.ENTRANCE_INFO_ID, COL_WIDTH_ENTRANCE_ID, DataGridViewContentAlignment.MiddleRight, false, eInputType.Numeric, 2));						// 集玄ID:半角数値:2桁
			// Entrance number accepts up to 6 characters; the name column below accepts up to 32.
			gtGridEntranceInfo.Columns.Add(new GTGridTextBoxColumn(COL_ENTRANCE_NO, GTI.LangFile.ENTRANCE_INFO_NO, COL_WIDTH_NUM, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomNo, 6));						// 集玄番号:半角英数字-_ 6桁
			gtGridEntranceInfo.Columns.Add(new GTGridTextBoxColumn(COL_ENTRANCE_NAME, GTI.LangFile.ENTRANCE_INFO_NAME, COL_WIDTH_NAME, DataGridViewContentAlignment.MiddleLeft, false, eInputType.RoomName, 32));					// 集玄名称:記号類及び半角英数字以外を全角文字に変更不可 32桁
			((GTGridTextBoxColumn)gtGridEntranceInfo.Columns[COL_BUILD_ID]).IsShowPasteConfirm = true;
			((GTGridTextBoxColumn)gtGridEntranceInfo.Columns[COL_ENTRANCE_ID]).IsShowPasteConfirm = true;
			((GTGridTextBoxColumn)gtGridEntranceInfo.Columns[COL_ENTRANCE_NO]).IsShowPasteConfirm = true;
			((GTGridTextBoxColumn)gtGridEntranceInfo.Columns[COL_ENTRANCE_NAME]).IsShowPasteConfirm = true;

			// 行
			gtGridEntranceInfo.RowCount = 512;
			// Same row count that Clear and SetSortedData restore, so the grid always holds 512
			// rows.
			gtGridEntranceInfo.MultiSelect = true;
		}

		/// <summary>
		/// 言語設定
		/// </summary>
		public override void SetLanguage()
		{
			// The colon prefix sits beside the colored lblBack swatch placed to its left in the
			// designer.
			lblText.Text = " : " + GTI.LangFile.LBL_SELF_MCX_ID;							// ：自棟ID

			// Column header texts and the matching header band texts are set in pairs so both
			// layers read the same.
			gtGridEntranceInfo.Columns[COL_BUILD_ID].HeaderText = GTI.LangFile.LBL_BUILDING_ID;
			gtGridEntranceInfo.Columns[COL_ENTRANCE_ID].HeaderText = GTI.LangFile.ENTRANCE_INFO_ID;
			gtGridEntranceInfo.Columns[COL_ENTRANCE_NO].HeaderText = GTI.LangFile.ENTRANCE_INFO_NO;
			gtGridEntranceInfo.Columns[COL_ENTRANCE_NAME].HeaderText = GTI.LangFile.ENTRANCE_INFO_NAME;

			gtGtidHeader.Headers[COL_BUILD_ID].Text = GTI.LangFile.LBL_BUILDING_ID;
			gtGtidHeader.Headers[COL_ENTRANCE_ID].Text = GTI.LangFile.ENTRANCE_INFO_ID;
			gtGtidHeader.Headers[COL_ENTRANCE_NO].Text = GTI.LangFile.ENTRANCE_INFO_NO;
			gtGtidHeader.Headers[COL_ENTRANCE_NAME].Text = GTI.LangFile.ENTRANCE_INFO_NAME;
			// Repaints the header band so the new texts appear at once.
			gtGtidHeader.Refresh();

			// Warning labels are refreshed here as well, replacing the designer's default texts.
			lblNoWarning.Text = GTI.LangFile.ENTRANCE_INFO_WARNING_NO;
			lblNameWarning.Text = GTI.LangFile.ENTRANCE_INFO_WARNING_NAME;
			lblEntranceIdWarning.Text = GTI.LangFile.ENTRANCE_INFO_WARNING_ID;
			btnUpData.Text = GTI.LangFile.BTN_DISPLAY_UPDATE;
		}

		/// <summary>
		/// 集玄アドレス取得で取得した値で表示を更新
		/// </summary>
		public override void RefreshDispData()
		{
			// The finally block clears IsRefresh on every exit path, including the early return
			// and a caught exception.
			try
			{// 引数のチェックなど、実行前にリターンすることがあるので、メソッドの内部全体を try～catch～finally で囲む

				// No unit has been selected yet, so there is nothing to load.
				if (string.IsNullOrEmpty(UnitKey))
				{
					return;
				}

				// IsRefresh makes CellValueChanged ignore the cell writes below, so loading does
				// not mark the unit as edited.
				IsRefresh = true;
				IsEditStatus = false;

				// グリッドをまっさらに
				this.Clear();

				// 画面設定更新
				EntranceInfo[] entInfo = GTI.UnitDataGroup.UnitDataDict[UnitKey].GetEntranceData();
				// Array slot i fills grid row i; null slots leave their row empty, so gaps in the
				// data stay as blank rows.
				for (int i = 0; i < entInfo.Length; i++)
				{
					if (entInfo[i] == null)
					{
						continue;
					}
					// Each of the four data cells is copied from the entry; the sequence column
					// keeps the number Clear wrote.
					gtGridEntranceInfo[COL_BUILD_ID, i].Value = entInfo[i].BulidingID;
					gtGridEntranceInfo[COL_ENTRANCE_ID, i].Value = entInfo[i].EntranceID;
					gtGridEntranceInfo[COL_ENTRANCE_NO, i].Value = entInfo[i].No;
					gtGridEntranceInfo[COL_ENTRANCE_NAME, i].Value = entInfo[i].Name;
				}
			}
			catch (Exception ex)
			{
				// Errors are shown in a dialog and not passed to the caller.
				W99_SystemError.Show(ex);
			}
			finally
			{
				IsRefresh = false;
			}
		}

		/// <summary>
		/// 集玄アドレス情報クリアー
		/// </summary>
		private void Clear()
		{
			// Raised so the change handler ignores the row reset and renumbering.
			IsReset = true;

			// Clearing then setting RowCount rebuilds 512 empty rows, dropping all values and cell
			// styles.
			gtGridEntranceInfo.Rows.Clear();
			gtGridEntranceInfo.RowCount = 512;					// 行数
			// 追番
			for (int i = 0; i < gtGridEntranceInfo.RowCount; i++)
			{
				// Sequence numbers are 1-based: row 0 shows 1, row 511 shows 512.
				gtGridEntranceInfo[COL_NO, i].Value = i + 1;
			}

			IsReset = false;
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		public override bool CheckValues()
		{
			// 棟ID:空欄不可
			if (!CheckNecessaryBuildId())
			{
				// Checks run in this order and stop at the first failure; later checks do not run,
				// so their columns keep the colors they had before.
				W09_Error.Show(GTI.LangFile.ERR_INST_BUILDINGID);
				return false;
			}

			// 集玄ID:空欄不可
			if (!CheckNecessaryEntranceId())
			{
				W09_Error.Show(GTI.LangFile.ERR_INST_ENTRANCEID);
				return false;
			}

			// 集玄ID:重複不可
			if (!CheckOverlapId())
			{
				W09_Error.Show(GTI.LangFile.ERR_ENTRANCE_INFO_UNIQUE_ID);
				return false;
			}

			// 集玄番号:空欄不可
			if (!CheckNecessaryEntranceNo())
			{
				W09_Error.Show(GTI.LangFile.ERR_INST_ENTRANCENO);
				return false;
			}

			// 集玄番号:重複不可
			if (!CheckOverlapNo())
			{
				W09_Error.Show(GTI.LangFile.ERR_ENTRANCE_INFO_UNIQUE_NO);
				return false;
			}

			// All five checks passed; DataValidated then stores the grid into the unit data.
			return true;
		}

		/// <summary>
		/// チェック：棟ID（必須）
		/// </summary>
		private bool CheckNecessaryBuildId()
		{
			// The loop does not stop at the first bad row, so every row's building ID cell gets
			// its color updated in one pass.
			bool result = true;

			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				// A row with all four data cells blank is unused and is not an error.
				if (CheckEmptyRow(row))
				{// 行自体が空欄の場合はOK
					SetBackNomalColor(row.Cells[COL_BUILD_ID].ColumnIndex, row.Index);
					continue;
				}
				// On any site system other than MULTIPUL a blank building ID is filled with the
				// unit's SelfMcxId instead of being flagged; that write raises CellValueChanged,
				// since neither IsReset nor IsRefresh is set at this point.
				if (row.Cells[COL_BUILD_ID] == null
					|| string.IsNullOrEmpty(GetStringValue(row.Cells[COL_BUILD_ID].Value)))
				{
					// 親機Maxの場合は棟IDをマイエリアIDにしてチェック終了
					if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
					{
						row.Cells[COL_BUILD_ID].Value = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
						continue;
					}

					// COLOR_ERR marks the cell until a later check or edit recolors it.
					row.Cells[COL_BUILD_ID].Style.BackColor = COLOR_ERR;
					result = false;
				}
				else
				{
					SetBackNomalColor(row.Cells[COL_BUILD_ID].ColumnIndex, row.Index);
				}
			}

			return result;
		}

		/// <summary>
		/// チェック：集玄ID（必須）
		/// </summary>
		private bool CheckNecessaryEntranceId()
		{
			// Same pattern as the building ID check, but a blank entrance ID in a used row is
			// always an error.
			bool result = true;

			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				if (CheckEmptyRow(row))
				{// 行自体が空欄の場合はOK
					SetBackNomalColor(row.Cells[COL_ENTRANCE_ID].ColumnIndex, row.Index);
					continue;
				}
				if (row.Cells[COL_ENTRANCE_ID] == null
					|| string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_ID].Value)))
				{
					row.Cells[COL_ENTRANCE_ID].Style.BackColor = COLOR_ERR;
					result = false;
				}
				else
				{
					SetBackNomalColor(row.Cells[COL_ENTRANCE_ID].ColumnIndex, row.Index);
				}
			}

			return result;
		}

		/// <summary>
		/// チェック：集玄番号（必須）
		/// </summary>
		private bool CheckNecessaryEntranceNo()
		{
			// Same pattern again for the entrance number.
			bool result = true;

			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				if (CheckEmptyRow(row))
				{// 行自体が空欄の場合はOK
					SetBackNomalColor(row.Cells[COL_ENTRANCE_NO].ColumnIndex, row.Index);
					continue;
				}
				if (row.Cells[COL_ENTRANCE_NO] == null
					|| string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_NO].Value)))
				{
					row.Cells[COL_ENTRANCE_NO].Style.BackColor = COLOR_ERR;
					result = false;
				}
				else
				{
					SetBackNomalColor(row.Cells[COL_ENTRANCE_NO].ColumnIndex, row.Index);
				}
			}

			return result;
		}

		/// <summary>
		/// A row counts as empty only when all four data cells are blank after GetStringValue; for
		/// example, a row holding only a name is not empty, so the required-field checks flag its
		/// blank IDs and number.
		/// </summary>
		private bool CheckEmptyRow(DataGridViewRow row)
		{
			if (row.Cells[COL_BUILD_ID] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_BUILD_ID].Value)))
			{
				return false;
			}
			if (row.Cells[COL_ENTRANCE_ID] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_ID].Value)))
			{
				return false;
			}
			if (row.Cells[COL_ENTRANCE_NO] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_NO].Value)))
			{
				return false;
			}
			if (row.Cells[COL_ENTRANCE_NAME] != null && !string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_NAME].Value)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// チェック：棟ID／集玄ID（重複）
		/// </summary>
		private bool CheckOverlapId()
		{
			// Indices of rows whose building ID and entrance ID pair occurs more than once; the
			// list may hold the same index twice, which is harmless because it is only used with
			// Contains.
			List<int> errRow = new List<int>();
			
			// エラーの行検索
			string buildId1 = null;
			string entranceId1 = null;
			for (int row1 = 0; row1 < gtGridEntranceInfo.Rows.Count; row1++)
			{
				buildId1 = GetStringValue(gtGridEntranceInfo[COL_BUILD_ID, row1].Value);
				entranceId1 = GetStringValue(gtGridEntranceInfo[COL_ENTRANCE_ID, row1].Value);

				// 棟ID、集玄IDの両方が入力されていなければ飛ばす
				if (string.IsNullOrEmpty(buildId1) && string.IsNullOrEmpty(entranceId1))
				{
					continue;
				}
				// Rows already flagged are not used as the outer row again, which avoids
				// re-scanning their matches.
				if (errRow.Contains(row1))
				{
					continue;
				}

				// Only later rows are compared, so each pair is examined once; 512 rows give at
				// most about 130,000 comparisons.
				for (int row2 = row1 + 1; row2 < gtGridEntranceInfo.Rows.Count; row2++)
				{
					string buildId2 = GetStringValue(gtGridEntranceInfo[COL_BUILD_ID, row2].Value);
					string entranceId2 = GetStringValue(gtGridEntranceInfo[COL_ENTRANCE_ID, row2].Value);

					// 棟ID、集玄IDの両方が入力されていなければ飛ばす
					if (string.IsNullOrEmpty(buildId2) && string.IsNullOrEmpty(entranceId2))
					{
						continue;
					}
					if (errRow.Contains(row2))
					{
						continue;
					}

					// Example: rows 0, 4 and 7 all hold building 2 and entrance 5. Row 0 adds 0
					// and 4, then 0 and 7; rows 4 and 7 are then skipped as outer rows.
					if (buildId1.Equals(buildId2) && entranceId1.Equals(entranceId2))
					{
						errRow.Add(row1);
						errRow.Add(row2);
					}
				}
			}

			// Only the entrance ID column is painted for this check; every other row in that
			// column is reset to its normal color.
			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				if (errRow.Contains(row.Index))
				{
					row.Cells[COL_ENTRANCE_ID].Style.BackColor = COLOR_ERR;
				}
				else
				{
					SetBackNomalColor(row.Cells[COL_ENTRANCE_ID].ColumnIndex, row.Index);
				}
			}

			if (errRow.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// チェック：集玄番号（重複）
		/// </summary>
		private bool CheckOverlapNo()
		{
			// Same pairwise scan as CheckOverlapId, keyed only on the entrance number.
			List<int> errRow = new List<int>();
			
			string entranceNo1 = null;
			// エラーの行検索
			for (int row1 = 0; row1 < gtGridEntranceInfo.Rows.Count; row1++)
			{
				entranceNo1 = GetStringValue(gtGridEntranceInfo[COL_ENTRANCE_NO, row1].Value);
				
				// 番号が入力されていないものは飛ばす
				if(string.IsNullOrEmpty(entranceNo1))
				{
					continue;
				}
	
				if (errRow.Contains(row1))
				{
					continue;
				}
	
				for (int row2 = row1 + 1; row2 < gtGridEntranceInfo.Rows.Count; row2++)
				{
					string entranceNo2 = GetStringValue(gtGridEntranceInfo[COL_ENTRANCE_NO, row2].Value);
	
					// 番号が入力されていないものは飛ばす
					if (string.IsNullOrEmpty(entranceNo2))
					{
						continue;
					}
	
					if (errRow.Contains(row2))
					{
						continue;
					}
	
					// string.Equals is ordinal, so "A1" and "a1" count as different numbers.
					if (entranceNo1.Equals(entranceNo2))
					{
						errRow.Add(row1);
						errRow.Add(row2);
					}
				}
			}
	
			// Only the entrance number column is painted for this check.
			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				if (errRow.Contains(row.Index))
				{
					row.Cells[COL_ENTRANCE_NO].Style.BackColor = COLOR_ERR;
				}
				else
				{
					SetBackNomalColor(row.Cells[COL_ENTRANCE_NO].ColumnIndex, row.Index);
				}
			}
	
			if (errRow.Count > 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 全セルの背景色を標準色に
		/// </summary>
		private void SetBackNomalColor()
		{
			// SetBackNomalColor(col, row) reads UnitKey, so nothing is recolored until a unit is
			// selected.
			if (string.IsNullOrEmpty(UnitKey))
			{
				return;
			}

			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				if (row == null)
				{
					continue;
				}
				SetBackNomalColor(row.Index);
			}
		}
		/// <summary>
		/// 行選択時の配色対応
		/// </summary>
		/// <param name="row">行</param>
		private void SetBackNomalColor(int row)
		{
			// 各セルの設定
			for (int column = gtGridEntranceInfo.Columns[COL_BUILD_ID].Index; column < gtGridEntranceInfo.Columns.Count; column++)
			{
				// The loop starts at the building ID column's index, so the sequence column keeps
				// its own painting and the four data columns are recolored.
				this.SetBackNomalColor(column, row);
			}
		}

		/// <summary>
		/// 行選択時の配色対応
		/// </summary>
		/// <param name="col">列</param>
		/// <param name="row">行</param>
		private void SetBackNomalColor(int col, int row)
		{
			// For a unit key containing the language file's LBL_DMB text, every data cell is grey
			// regardless of its values.
			if (UnitKey.Contains(GTI.LangFile.LBL_DMB))
			{
				gtGridEntranceInfo[col, row].Style.BackColor = Color.LightGray;
				gtGridEntranceInfo[col, row].Style.ForeColor = Color.DarkGray;
			}
			else
			{
				// A row with a blank building ID gets the normal colors.
				if (string.IsNullOrEmpty(GetStringValue(gtGridEntranceInfo[COL_BUILD_ID, row].Value)))
				{
					gtGridEntranceInfo[col, row].Style.BackColor = COLOR_NORMAL;
					gtGridEntranceInfo[col, row].Style.ForeColor = Color.Black;
				}
				else
				{
					// A row whose building ID equals the unit's own SelfMcxId gets COLOR_SELFID,
					// except entrance ID 1, which is greyed while IsUseMcx is true.
					int selfId = GTI.UnitDataGroup.UnitDataDict[UnitKey].SelfMcxId;
					if (selfId == GetIntValue(gtGridEntranceInfo[COL_BUILD_ID, row].Value))
					{
						//MCX設定が有効の場合は、集玄ID=1行は編集不可
						if (GTI.SiteConfig.IsUseMcx() &&
							1 == GetIntValue(gtGridEntranceInfo[COL_ENTRANCE_ID, row].Value))
						{
							// This greying, like the others here, changes colors only; these
							// methods set no ReadOnly flag.
							gtGridEntranceInfo[col, row].Style.BackColor = Color.LightGray;
							gtGridEntranceInfo[col, row].Style.ForeColor = Color.DarkGray;
						}
						else
						{
							gtGridEntranceInfo[col, row].Style.BackColor = COLOR_SELFID;
							gtGridEntranceInfo[col, row].Style.ForeColor = Color.Black;
						}
					}
					else
					{
						// 親機Maxの場合、棟IDの値が自棟ID、マイエリアID以外は編集不可
						if (GTI.SiteConfig.SiteSystem != SiteConfig.eSiteSystem.MULTIPUL)
						{
							// On a site system other than MULTIPUL, any building ID other than the
							// unit's own is greyed and the method ends.
							gtGridEntranceInfo[col, row].Style.BackColor = Color.LightGray;
							gtGridEntranceInfo[col, row].Style.ForeColor = Color.DarkGray;

							return;
						}

						// 棟ID以外で、集玄IDが1の場合も編集不可
						if (1 == GetIntValue(gtGridEntranceInfo[COL_ENTRANCE_ID, row].Value))
						{
							// On a MULTIPUL site, entrance ID 1 under another building is also
							// greyed.
							gtGridEntranceInfo[col, row].Style.BackColor = Color.LightGray;
							gtGridEntranceInfo[col, row].Style.ForeColor = Color.DarkGray;
						}
						else
						{
							gtGridEntranceInfo[col, row].Style.BackColor = COLOR_NORMAL;
							gtGridEntranceInfo[col, row].Style.ForeColor = Color.Black;
						}
					}
				}
			}
		}

		/// <summary>
		/// レコード設定を行う
		/// </summary>
		public override bool SetUnitData()
		{
			// Replaces the unit's entrance array as a whole with the rows now in the grid.
			GTI.UnitDataGroup.UnitDataDict[UnitKey].EntInfo = CreateEntranceInfoFromGrid();
			IsEditStatus = false;
			return true;
		}

		/// <summary>
		/// 集玄案内子機データを作成
		/// </summary>
		private EntranceInfo[] CreateEntranceInfoFromGrid()
		{
			List<EntranceInfo> ary = new List<EntranceInfo>();

			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				// Rows without an entrance number are dropped; validation has already rejected
				// used rows that have no number, so only fully blank rows are lost here.
				if (row == null || string.IsNullOrEmpty(GetStringValue(row.Cells[COL_ENTRANCE_NO].Value)))
				{
					continue;
				}

				// A null building ID becomes 0, the same value GetIntValue gives for null.
				int buildingID = (row.Cells[COL_BUILD_ID].Value == null) ? 0 : GetIntValue(row.Cells[COL_BUILD_ID].Value);
				int entranceID = GetIntValue(row.Cells[COL_ENTRANCE_ID].Value);
				string entranceNo = GetStringValue(row.Cells[COL_ENTRANCE_NO].Value);
				string entranceName = GetStringValue(row.Cells[COL_ENTRANCE_NAME].Value);
				ary.Add(new EntranceInfo(buildingID, entranceID, entranceNo, entranceName));
			}

			// ソート
			ary.Sort(new EntranceComparer(EntranceComparer.eSortItem.BuildId));

			return ary.ToArray();
		}
		#endregion

		#region --- private ---
		/// <summary>
		/// cellのチェック
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private string GetStringValue(object val)
		{
			// Null and empty strings both become the empty string; an int 5 becomes "5", and any
			// other type uses its ToString.
			string iRet = String.Empty;

			if (val == null)
			{
				iRet = String.Empty;
			}
			else if (val.GetType() == typeof(string))
			{
				if (!String.IsNullOrEmpty((string)val))
				{
					iRet = (string)val;
				}
				else
				{
					iRet = string.Empty;
				}
			}
			else if (val.GetType() == typeof(int))
			{
				iRet = ((int)val).ToString();
			}
			else
			{
				iRet = val.ToString();
			}
			return iRet;
		}

		/// <summary>
		/// cellのチェック
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private int GetIntValue(object val)
		{
			// Null, empty strings and types other than string or int all give 0; the string "07"
			// gives 7.
			int iRet = 0;

			if (val != null)
			{
				if (val.GetType() == typeof(string))
				{
					if (!String.IsNullOrEmpty((string)val))
					{
						iRet = int.Parse((string)val);
					}
				}
				else if (val.GetType() == typeof(int))
				{
					iRet = (int)val;
				}
			}
			return iRet;
		}

		/// <summary>
		/// VisibleChanged
		/// </summary>
		private void T11_EntranceInfo_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				// The key of the unit chosen elsewhere in the application is read every time the
				// control is shown.
				string newUnitKey = UnitDataGroup.GetSelectedUnitKey();		// 現在選択されているユニットキー情報を取得する
				// After this check UnitKey always equals newUnitKey.
				if (string.IsNullOrEmpty(UnitKey) || !UnitKey.Equals(newUnitKey))
				{
					// ユニットキー情報が違う場合を入力
					UnitKey = newUnitKey;
				}

				// MCXが使用不可の場合、集玄IDの注意書きを非表示にする
				if (!GTI.SiteConfig.IsUseMcx())
				{
					// The entrance ID warning only makes sense while IsUseMcx is true.
					lblEntranceIdWarning.Visible = false;
				}
				else
				{
					lblEntranceIdWarning.Visible = true;
				}

				// DMBの場合、注意書きを非表示にする
				if (!UnitKey.Contains(GTI.LangFile.LBL_DMB))
				{
					// The own-ID swatch and label are hidden for LBL_DMB units, whose rows are all
					// greyed anyway.
					lblBack.Visible = true;
					lblText.Visible = true;
				}
				else
				{
					lblBack.Visible = false;
					lblText.Visible = false;
				}

				// Loading must come before recoloring, because the colors depend on the loaded
				// building and entrance IDs.
				this.RefreshDispData();
				this.SetBackNomalColor();
				// Focus goes to the grid so keyboard input reaches it right away.
				this.ActiveControl = gtGridEntranceInfo;
				gtGridEntranceInfo.Focus();
			}
		}

		/// <summary>
		/// セル値変更イベント
		/// </summary>
		private void gtGridEntranceInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Writes made by Clear, GridDataSort or RefreshDispData, writes made before a unit is
			// selected, and header events are all ignored.
			if (IsReset || IsRefresh || string.IsNullOrEmpty(UnitKey) || e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}

			// Only the first change moves the unit into Editting and sets the main form's change
			// mark.
			if (GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState != UnitData.eChangeState.Editting)
			{
				GTI.UnitDataGroup.UnitDataDict[UnitKey].ChangeState = UnitData.eChangeState.Editting;
				GTI.MainForm.SetChangeMark();
			}

			IsEditStatus = true;

			this.CreateEntranceInfoFromGrid();

			// 棟ID
			if (e.ColumnIndex == gtGridEntranceInfo.Columns[COL_BUILD_ID].Index)
			{
				// Clamping example: "0" becomes 1 and "45" becomes 32. The write raises this
				// handler again with the clamped value, which then passes and recolors the row, so
				// this call returns at once.
				if (!string.IsNullOrEmpty(GetStringValue(gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value)))
				{
					int buildingID = GetIntValue(gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value);
					// 棟IDに1未満が入力された時、入力値を1(最小)とする。
					if (buildingID < 1)
					{
						gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value = 1;
						return;
					}
					// 棟IDに32を超える数値が入力された時、入力値を32(最大)とする。
					if (buildingID > 32)
					{
						gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value = 32;
						return;
					}
				}
				
				// Both branches recolor the row; the second one puts COLOR_ERR back on the edited
				// cell so a flagged cell stays flagged until the next validation.
				if (gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Style.BackColor != COLOR_ERR)
				{
					this.SetBackNomalColor(e.RowIndex);
				}
				else
				{
					this.SetBackNomalColor(e.RowIndex);
					// 値を入力後もエラー色から変更しない
					gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Style.BackColor = COLOR_ERR;
				}
				return;
			}

			// 集玄ID
			if (e.ColumnIndex == gtGridEntranceInfo.Columns[COL_ENTRANCE_ID].Index)
			{
				// Entrance IDs are clamped to 1..16 the same way, for example "20" becomes 16.
				if (!String.IsNullOrEmpty(GetStringValue(gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value)))
				{
					int entranceID = GetIntValue(gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value);
					int minEntranceId = 1;		// 入力値下限
					int maxEntranceId = 16;	//集玄IDに16を超える数値が入力された時、入力値を16(最大)とする。
					// 集玄IDに(minEntranceId)未満が入力された時、入力値を(minEntranceId)(最小)とする。
					if (entranceID < minEntranceId)
					{
						gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value = minEntranceId;
						return;
					}
					if (entranceID > maxEntranceId)
					{
						gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Value = maxEntranceId;
						return;
					}
				}
				// The same error-color handling as the building ID branch applies.
				if (gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Style.BackColor != COLOR_ERR)
				{
					this.SetBackNomalColor(e.RowIndex);
				}
				else
				{
					this.SetBackNomalColor(e.RowIndex);
					// 値を入力後もエラー色から変更しない
					gtGridEntranceInfo[e.ColumnIndex, e.RowIndex].Style.BackColor = COLOR_ERR;
				}
			}
		}

		/// <summary>
		/// 画面更新ボタン押下
		/// </summary>
		private void btnUpData_Click(object sender, EventArgs e)
		{
			// エラーチェック
			// データ反映
			if (!DataValidated())
			{// チェックエラー
				// CheckValues has already shown the error message and painted the failing cells.
				return;
			}
			// Reloads from the unit data just written, so the grid shows the stored entries.
			this.RefreshDispData();
			this.SetBackNomalColor();
		}
		#endregion

		#region --- DataValidatedRUN ---
		public override bool DataValidated()
		{
			try
			{
				// Commits the cell being edited so that sorting and checks see its value.
				gtGridEntranceInfo.EndEdit();

				// グリッドデータをソートする
				this.GridDataSort();

				// チェック
				if (!CheckValues())
				{
					return false;
				}

				// ユニットデータに取得値を設定
				SetUnitData();
			}
			catch (Exception ex)
			{
				// The failure is logged and then rethrown as a plain Exception whose message
				// carries ex.ToString().
				Log.Write("[Data Validated Err : Entrance Station Infomaiton]", Log.eLogType.Err, string.Empty);
				throw new Exception(ex.ToString());
			}
			return true;
		}
		#endregion

		#region --- header paint --

		/// <summary>
		/// Runs for every cell in column 0, the column header cell included, and paints the
		/// sequence column with a gradient.
		/// </summary>
		private void gtGridEntranceInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				// 追番列の場合

				DataGridView dgv = (DataGridView)sender;

				// 左上側が明、右下側が暗のBrushで矩形を塗りつぶす
				Color colorHigh = GetBrightnessChangeColor(SystemColors.GradientInactiveCaption, 40);
				// Top of the gradient is the base color brightened by 40, bottom is the base color
				// itself.
				Color colorLow = SystemColors.GradientInactiveCaption;
				using (LinearGradientBrush brush =
					new LinearGradientBrush(e.CellBounds, colorHigh, colorLow,LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle(brush, e.CellBounds);
				}

				// 必要なビットだけを残す(Backgroundを除去)
				DataGridViewPaintParts paintPart = 
					e.PaintParts & ~(DataGridViewPaintParts.Background);

				// 区切り線を実際の線をイメージに設定(必要な場合)
				dgv.Columns[0].DividerWidth = 1;

				// 端のスタイルを設定
				// ※DataGridViewAdvancedCellBorderStyleプロパティのAll, Left, Right, Topは
				//  パフォーマンス上の理由から速度が遅くなるので、個別に指定することをお勧めします。
				//  (MSDNのサンプルコードに記載されています)
				e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
				// Right border is a single line and bottom is outset, so each sequence cell looks
				// like a raised header.
				e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Outset;

				// ヘッダー部を描画
				e.Paint(e.ClipBounds, paintPart);

				// 描画済みのためtrue
				e.Handled = true;
			}
		}

		/// <summary>
		/// 輝度変更色を取得
		/// </summary>
		/// <param name="baseColor">取得元の色</param>
		/// <param name="bright">輝度変更</param>
		/// <returns>変換された色</returns>
		private Color GetBrightnessChangeColor(Color baseColor, int bright)
		{
			// Each channel is shifted and clamped, for example (200, 220, 250) + 40 becomes (240,
			// 255, 255).
			return Color.FromArgb(GetSafeColor(baseColor.R + bright),
								   GetSafeColor(baseColor.G + bright),
								   GetSafeColor(baseColor.B + bright));

		}

		/// <summary>
		/// 安全な色に変更
		/// </summary>
		/// <param name="iColor">補正前の色</param>
		/// <returns>補正後の色</returns>
		private int GetSafeColor(int iColor)
		{
			// 0-255の範囲に
			if (iColor > 255)
			{
				// Values are clamped to 0..255 because Color.FromArgb rejects channels outside
				// that range.
				iColor = 255;
			}
			else if (iColor < 0)
			{
				iColor = 0;
			}
			return iColor;
		}
		#endregion
		
		#region --- data sort ---
		/// <summary>
		/// グリッドデータを棟ID、集玄ID順にソートする
		/// </summary>
		private void GridDataSort()
		{
			// Raised so the row moves below do not count as user edits.
			IsReset = true;

			// グリッドの行を取得
			List<DataGridViewRow> gridRows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in gtGridEntranceInfo.Rows)
			{
				// Empty rows are left out of the sort and end up below the sorted rows.
				if (this.CheckEmptyRow(row))
				{// 空の行はスキップ
					continue;
				}
				gridRows.Add(row);
			}
			// ソートする
			gridRows.Sort(new EntranceGridComparer());

			// ソートした結果をセットする
			this.SetSortedData(gridRows.ToArray());
			// Cleared only after SetSortedData has also rewritten the sequence column.
			IsReset = false;
		}

		/// <summary>
		/// ソートした結果をセットする
		/// </summary>
		/// <param name="rows">ソートしたレコード情報</param>
		private void SetSortedData(DataGridViewRow[] rows)
		{
			// Each sorted row is removed and reinserted at position i, so the non-empty rows
			// collect at the top in order while the empty rows move down below them.
			int i = 0;
			foreach (DataGridViewRow row in rows)
			{// ソートした順にグリッドの行を戻す
				gtGridEntranceInfo.Rows.Remove(row);
				gtGridEntranceInfo.Rows.Insert(i, row);
				++i;
			}

			// Row count is set again to keep the grid at 512 rows after the moves.
			gtGridEntranceInfo.RowCount = 512;			// 行数

			// 追番の再設定
			for (int j = 0; j < gtGridEntranceInfo.RowCount; j++)
			{
				// Sequence numbers moved along with their rows, so they are written again as 1 to
				// 512 from the top.
				gtGridEntranceInfo[COL_NO, j].Value = j + 1;
			}

			// 選択セルを解除
			gtGridEntranceInfo.CurrentCell = null;
		}

		/// <summary>
		/// グリッドデータソート用比較クラス
		/// </summary>
		private class EntranceGridComparer : IComparer<DataGridViewRow>
		{
			#region --- field ---
			/// <summary> ソートキー1 </summary>
			string m_Key1;
			/// <summary> ソートキー2 </summary>
			string m_Key2;
			/// <summary> ソートキー3 </summary>
			string m_Key3;
			#endregion

			#region --- コンストラクタ ---
			/// <summary>
			/// グリッドデータソート用比較クラス
			/// 初期化(defult)
			/// </summary>
			public EntranceGridComparer()
			{
				// 棟ID、集玄IDの比較
				m_Key1 = COL_BUILD_ID;
				// The default comparer leaves m_Key3 null, so Compare stops after building ID and
				// entrance ID.
				m_Key2 = COL_ENTRANCE_ID;
			}

			/// <summary>
			/// グリッドデータソート用比較クラス
			/// 初期化(2データ比較)
			/// </summary>
			/// <param name="key1">比較キー1</param>
			/// <param name="key2">比較キー2</param>
			public EntranceGridComparer(string key1, string key2)
			{
				// 引数の値
				m_Key1 = key1;
				m_Key2 = key2;
			}

			/// <summary>
			/// グリッドデータソート用比較クラス
			/// 初期化(3データ比較)
			/// </summary>
			/// <param name="key1">比較キー1</param>
			/// <param name="key2">比較キー2</param>
			/// <param name="key3">比較キー3</param>
			public EntranceGridComparer(string key1, string key2, string key3)
			{
				// 引数の値
				m_Key1 = key1;
				m_Key2 = key2;
				m_Key3 = key3;
			}
			#endregion

			#region --- 比較 ---
			/// <summary>
			/// 比較を実行する
			/// </summary>
			/// <param name="x">比較するレコード情報</param>
			/// <param name="y">比較するレコード情報</param>
			/// <returns>比較結果の値</returns>
			public int Compare(DataGridViewRow x, DataGridViewRow y)
			{
				// 文字列部分の比較
				int result = 0;
				// Null and empty cells both compare as the empty string.
				string str1 = ComparePaseString(x.Cells[m_Key1].Value);
				string str2 = ComparePaseString(y.Cells[m_Key1].Value);
				result = this.CompareValue(m_Key1, str1, str2);
				if (result == 0)
				{// 一項目目の値で一致したとき、二項目目の値で比較
					str1 = ComparePaseString(x.Cells[m_Key2].Value);
					str2 = ComparePaseString(y.Cells[m_Key2].Value);
					result = this.CompareValue(m_Key2, str1, str2);
				}
				// A third key is compared only when one was set through the three-argument
				// constructor.
				if (result == 0 && !string.IsNullOrEmpty(m_Key3))
				{// 二項目目の値で一致したとき、三項目目の値で比較
					str1 = ComparePaseString(x.Cells[m_Key3].Value);
					str2 = ComparePaseString(y.Cells[m_Key3].Value);
					result = this.CompareValue(m_Key3, str1, str2);
				}

				return result;
			}

			/// <summary>
			/// 値を文字列変換する
			/// </summary>
			/// <param name="val">object型値</param>
			/// <returns>string型の値</returns>
			private string ComparePaseString(object val)
			{
				// Both null and an empty ToString result return the empty string.
				if (val == null || val.ToString().Equals(string.Empty))
				{
					return string.Empty;
				}
				return val.ToString();
			}

			/// <summary>
			/// 値を数値変換する
			/// </summary>
			/// <param name="val">stirng型値</param>
			/// <returns>int型の値</returns>
			private int ComparePaseInt(string val)
			{
				int result;
				// Blank or non-numeric text counts as 0, so rows with a blank ID sort before ID 1.
				if (!int.TryParse(val, out result))
				{
					result = 0;
				}
				return result;
			}

			/// <summary>
			/// 指定された値を「キーは数値・空白を左詰め比較」方法で比較を行う
			/// (値参照渡し)
			/// </summary>
			/// <param name="sortKey">比較キー</param>
			/// <param name="s1">比較する値</param>
			/// <param name="s2">比較する値</param>
			private int CompareValue(string sortKey, string s1, string s2)
			{
				int result = 0;

				// The two ID columns compare as integers, so "9" comes before "10".
				if (sortKey.CompareTo(COL_BUILD_ID) == 0 ||
					sortKey.CompareTo(COL_ENTRANCE_ID) == 0)
				{
					// int型で比較
					result = this.ComparePaseInt(s1).CompareTo(this.ComparePaseInt(s2));
				}
				else
				{
					// 文字列の長さを比較
					result = s1.Length.CompareTo(s2.Length);
					// Other columns compare by length first and only then by CompareTo, so "B"
					// sorts before "AA".
					if (result == 0)
					{
						// 文字列の値
						result = s1.CompareTo(s2);
					}
				}

				return result;
			}
			#endregion
		}
		#endregion
	}
}

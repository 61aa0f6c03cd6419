/*
 * Holds one access code with its kind and note, and sorts codes by their text. Codes come from the
 * constructors or from a three-field string array, and spaces are stripped on the way in.
 * AccCodeComparer puts shorter codes first.
 */
using System;
using System.Collections.Generic;

using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
	public class AccessCode
	{
		private string m_AccessCode = string.Empty;

		/// <summary>
		/// These are the values for Kind; the shorter constructors default to PIN.
		/// </summary>
		public const int PIN = 0;
		public const int NFC = 1;

		public string AccCode { get { return m_AccessCode; } set { m_AccessCode = value; } }
		private int m_Kind;
		public int Kind { get { return m_Kind; } set { m_Kind = value; } }
		private string m_Note;
		public string Note { get { return m_Note; } set { m_Note = value; } }

		public AccessCode() { SetParams(string.Empty, PIN, string.Empty); }
		public AccessCode(string code) { SetParams(code, PIN, string.Empty); }
		public AccessCode(string code, int kind, string note) { SetParams(code, kind, note); }

		private void SetParams(string code, int kind, string note)
		{
			// Removes every space character, so " 12 34" becomes "1234"; a null code throws here.
			AccCode = code.Replace(" ", "");
			Kind = kind;
			Note = note;

		}

		public static AccessCode CreateInstance(string[] args)
		{
			// Expects args[0] as the code, args[1] as the kind in integer text (int.Parse throws
			// on anything else) and args[2] as the note.
			return new AccessCode(args[0], int.Parse(args[1]), args[2]);
		}
		public AccessCode Clone()
		{
			return (AccessCode)this.MemberwiseClone();
		}
	}

	public class AccCodeComparer : System.Collections.Generic.IComparer<AccessCode>
	{
		public enum eSortItem
		{
			AccCode = 0,
			AccKind = 1,
		};

		private eSortItem m_SortItem;

		public AccCodeComparer(eSortItem sortItem)
		{
			this.m_SortItem = sortItem;
		}

		public int Compare(AccessCode x, AccessCode y)
		{
			int result = 0;

			if (m_SortItem == eSortItem.AccCode)
			{
				string xString = x.AccCode;
				string yString = y.AccCode;
				eSortItem type = eSortItem.AccCode;

				result = CompareValue(type, xString, yString);
			}

			return result;
		}

		private int CompareValue(eSortItem sort, string s1, string s2)
		{
			int result = 0;

			if (sort == eSortItem.AccCode)
			{
				// Length decides first, so "99" sorts before "100"; codes of equal length fall
				// back to string comparison.
				result = s1.Length.CompareTo(s2.Length);
			}

			if (result == 0)
			{
				result = s1.CompareTo(s2);
			}

			return result;
		}
	}
}

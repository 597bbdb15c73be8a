/*
 * Parses a text of key/value pairs into a lookup that keeps first-seen key order in Keys. Set the
 * separators and DecodeBase64 before Split. A repeated key keeps its first position but takes the
 * later value.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Splits "key=value" pairs on Separator and Separatorb; with DecodeBase64 each pair is
	/// Base64-decoded first (the form of PK_DATA). A key not there reads "".
	/// </summary>
	public class Spliter
	{
		private string _Text = "";
		private char _Separator = '|';
		private char _Separatorb = '=';
		private bool _DecodeBase64 = false;
		private List<string> _Keys = new List<string>();
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		public Spliter(string cText)
		{
			_Text = cText ?? "";
		}

		public char Separator
		{
			set { _Separator = value; }
			get { return _Separator; }
		}
		public char Separatorb
		{
			set { _Separatorb = value; }
			get { return _Separatorb; }
		}
		public bool DecodeBase64
		{
			set { _DecodeBase64 = value; }
			get { return _DecodeBase64; }
		}

		public void Split()
		{
			foreach (string cPart in _Text.Split(_Separator))
			{
				// Each piece is decoded on its own. A piece that isn't valid Base64 makes
				// Convert.FromBase64String throw a FormatException.
				string cPair = _DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPart)) : cPart;
				int i = cPair.IndexOf(_Separatorb);
				// Only the first Separatorb splits the pair, and i > 0 skips pieces with no key.
				// For example, "MR_DT=A=B" gives value "A=B", while "=x" and "x" are dropped.
				if (i > 0)
				{
					string cKey = cPair.Substring(0, i);
					if (!_Values.ContainsKey(cKey))
					{
						_Keys.Add(cKey);
					}
					_Values[cKey] = cPair.Substring(i + 1);
				}
			}
		}

		public string this[string cKey]
		{
			get { return _Values.ContainsKey(cKey) ? _Values[cKey] : ""; }
		}

		internal List<string> Keys
		{
			get { return _Keys; }
		}
	}
}

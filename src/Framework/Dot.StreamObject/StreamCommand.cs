using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
	/// <summary>
	/// SQL text with its parameter values (@p0, @p1, ...).
	/// </summary>
	public class StreamCommand
	{
		private string _Text = "";
		private List<object> _Values = new List<object>();

		public StreamCommand(string cText, params object[] objValues)
		{
			_Text = cText;
			_Values.AddRange(objValues);
		}

		public string Text
		{
			set { _Text = value; }
			get { return _Text; }
		}
		public List<object> Values
		{
			get { return _Values; }
		}

		/// <summary>
		/// Adds a value and gives its parameter name.
		/// </summary>
		internal string AddValue(object objValue)
		{
			_Values.Add(objValue);
			return "@p" + (_Values.Count - 1);
		}

		/// <summary>
		/// A column's text contains cText, case-insensitively.
		/// </summary>
		internal string Contains(string cColumn, string cText)
		{
			string cPattern = cText.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
			return "CAST(" + cColumn + " AS text) ILIKE " + AddValue("%" + cPattern + "%");
		}

		public static implicit operator StreamCommand(string cText)
		{
			return new StreamCommand(cText);
		}
	}
}

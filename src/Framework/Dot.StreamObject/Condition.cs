using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
	/// <summary>
	/// Terms on one entity's columns, ANDed. The sub-conditions that NewCondition makes form one
	/// group whose members are ORed; the group is ANDed with the terms. A column name may come
	/// bare or qualified by its table; a name that is not a column of the table adds nothing.
	/// </summary>
	public class Condition
	{
		private ICollection<string> _Columns;
		private List<string[]> _Terms = new List<string[]>();
		private List<object> _Values = new List<object>();
		private List<Condition> _Conditions = new List<Condition>();

		internal Condition(ICollection<string> objColumns)
		{
			_Columns = objColumns;
		}

		public void Equals(string cColumn, object objValue)
		{
			AddTerm(cColumn, "=", objValue);
		}

		public void GreaterThan(string cColumn, object objValue)
		{
			AddTerm(cColumn, ">", objValue);
		}

		public void LessThan(string cColumn, object objValue)
		{
			AddTerm(cColumn, "<", objValue);
		}

		/// <summary>
		/// The column's text contains cText, case-insensitively.
		/// </summary>
		public void Expression(string cColumn, string cText)
		{
			AddTerm(cColumn, "LIKE", cText);
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition(_Columns);
			_Conditions.Add(objCondition);
			return objCondition;
		}

		internal static string ColumnOf(string cColumn, ICollection<string> objColumns)
		{
			string cName = cColumn.Substring(cColumn.LastIndexOf('.') + 1).ToUpper();
			return objColumns.Contains(cName) ? cName : "";
		}

		private void AddTerm(string cColumn, string cOperator, object objValue)
		{
			string cName = ColumnOf(cColumn, _Columns);
			if (cName != "")
			{
				_Terms.Add(new string[] { cName, cOperator });
				_Values.Add(objValue);
			}
		}

		internal string Make(StreamCommand objCommand)
		{
			List<string> objParts = new List<string>();
			for (int i = 0; i < _Terms.Count; i++)
			{
				objParts.Add(_Terms[i][1] == "LIKE" ? objCommand.Contains(_Terms[i][0], (_Values[i] ?? "").ToString())
					: _Terms[i][0] + " " + _Terms[i][1] + " " + objCommand.AddValue(_Values[i]));
			}
			List<string> objGroup = new List<string>();
			foreach (Condition objCondition in _Conditions)
			{
				string cPart = objCondition.Make(objCommand);
				if (cPart != "")
				{
					objGroup.Add("(" + cPart + ")");
				}
			}
			if (objGroup.Count > 0)
			{
				objParts.Add("(" + String.Join(" OR ", objGroup) + ")");
			}
			return String.Join(" AND ", objParts);
		}
	}
}

using System;
using System.Collections.Generic;

using Dot.StreamObject;

namespace Dot.StreamObject.Independent
{
	/// <summary>
	/// A query definition: its columns (AttributeMappings, in select order), the where clauses
	/// added to it, and SQLStatement, made by Make with the clauses' values as parameters.
	/// </summary>
	public class ZZQLite
	{
		private List<AttributeMapping> _AttributeMappings = new List<AttributeMapping>();
		private List<string> _Where = new List<string>();
		private StreamCommand _SQLStatement = new StreamCommand("");
		private string _FROM_CLAUSE = "";
		private string _ORDER_CLAUSE = "";
		private int _Restrict = 0;

		public List<AttributeMapping> AttributeMappings
		{
			get { return _AttributeMappings; }
		}
		public StreamCommand SQLStatement
		{
			get { return _SQLStatement; }
		}
		internal string FROM_CLAUSE
		{
			set { _FROM_CLAUSE = value; }
		}
		internal string ORDER_CLAUSE
		{
			set { _ORDER_CLAUSE = value; }
		}
		internal int Restrict
		{
			set { _Restrict = value; }
		}

		/// <summary>
		/// Mode "" takes one column, "ZZLOOKUP_ANY_COLUMN" a ";"-list of columns ORed. A column
		/// matches when its text contains cText. Only the query's own columns are used.
		/// </summary>
		public void AddXWhereClause(string cMode, string cColumns, string cText)
		{
			if (String.IsNullOrEmpty(cColumns) || String.IsNullOrEmpty(cText))
			{
				return;
			}
			List<string> objOr = new List<string>();
			foreach (string cColumn in cMode == "ZZLOOKUP_ANY_COLUMN" ? cColumns.Split(';') : new string[] { cColumns })
			{
				AttributeMapping objMapping = Find(cColumn);
				if (objMapping != null)
				{
					objOr.Add(_SQLStatement.Contains(objMapping.TableName + "." + objMapping.ColumnName, cText));
				}
			}
			if (objOr.Count > 0)
			{
				_Where.Add("(" + String.Join(" OR ", objOr) + ")");
			}
		}

		/// <summary>
		/// The column equals cValue; an empty value adds nothing.
		/// </summary>
		internal void AddSimpleWhereClause(string cTable, string cColumn, string cValue)
		{
			AttributeMapping objMapping = Find(cTable + "." + cColumn);
			if (objMapping != null && !String.IsNullOrEmpty(cValue))
			{
				_Where.Add(objMapping.TableName + "." + objMapping.ColumnName + " = " + _SQLStatement.AddValue(cValue));
			}
		}

		public void Make()
		{
			List<string> objColumns = new List<string>();
			foreach (AttributeMapping objMapping in _AttributeMappings)
			{
				objColumns.Add(objMapping.TableName + "." + objMapping.ColumnName + " AS " + objMapping.Name);
			}
			_SQLStatement.Text = "select " + String.Join(", ", objColumns) + " from " + _FROM_CLAUSE
				+ (_Where.Count > 0 ? " where " + String.Join(" and ", _Where) : "")
				+ (_ORDER_CLAUSE != "" ? " order by " + _ORDER_CLAUSE : "")
				+ (_Restrict > 0 ? " limit " + _Restrict : "");
		}

		/// <summary>
		/// A query column by "TABLE.COLUMN" or by its name.
		/// </summary>
		private AttributeMapping Find(string cColumn)
		{
			return _AttributeMappings.Find(objMapping => String.Equals(objMapping.TableName + "." + objMapping.ColumnName, cColumn, StringComparison.OrdinalIgnoreCase)
				|| String.Equals(objMapping.Name, cColumn, StringComparison.OrdinalIgnoreCase));
		}
	}
}

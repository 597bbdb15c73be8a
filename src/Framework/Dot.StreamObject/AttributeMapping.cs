using System;

namespace Dot.StreamObject
{
	/// <summary>
	/// Maps a property to a table column, and stands for a column of a query (Name is the
	/// column's name in the query's rows).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		private string _Name = "";
		private string _TableName = "";
		private string _ColumnName = "";

		public string Name
		{
			set { _Name = value; }
			get { return _Name; }
		}
		public string TableName
		{
			set { _TableName = value; }
			get { return _TableName; }
		}
		public string ColumnName
		{
			set { _ColumnName = value; }
			get { return _ColumnName; }
		}
	}
}

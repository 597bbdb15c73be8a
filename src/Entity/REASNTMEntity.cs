/*
 * Holds one row of table REASNTM as two mapped string properties, read and written by
 * StreamContext, which finds the key columns in the database catalog.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of table REASNTM.
	/// </summary>
	public class REASNTMEntity : EntityObject
	{
		private string _REASN_CODE = "";
		private string _REASN_NAME01 = "";

		[AttributeMapping(TableName = "REASNTM", ColumnName = "REASN_CODE")]
		public string REASN_CODE
		{
			set { _REASN_CODE = value; }
			get { return _REASN_CODE; }
		}

		[AttributeMapping(TableName = "REASNTM", ColumnName = "REASN_NAME01")]
		public string REASN_NAME01
		{
			set { _REASN_NAME01 = value; }
			get { return _REASN_NAME01; }
		}
	}
}

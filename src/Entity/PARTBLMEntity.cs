/*
 * Holds one row of table PARTBLM as four mapped string properties. After a read through
 * StreamContext.Fill, a NULL column comes back as an empty string, so none of them is null unless
 * a caller sets null.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of table PARTBLM.
	/// </summary>
	public class PARTBLMEntity : EntityObject
	{
		private string _ITEM_NO = "";
		private string _ITEM_NAME01 = "";
		private string _ITEM_NAME02 = "";
		private string _UOM_CODE = "";

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			set { _ITEM_NO = value; }
			get { return _ITEM_NO; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
		public string ITEM_NAME01
		{
			set { _ITEM_NAME01 = value; }
			get { return _ITEM_NAME01; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
		public string ITEM_NAME02
		{
			set { _ITEM_NAME02 = value; }
			get { return _ITEM_NAME02; }
		}

		[AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
		public string UOM_CODE
		{
			set { _UOM_CODE = value; }
			get { return _UOM_CODE; }
		}
	}
}

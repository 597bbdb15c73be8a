/*
 * Holds one row of table WORHDTM: two string properties, a decimal and a DateTime, each mapped to
 * its column for StreamContext.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of table WORHDTM.
	/// </summary>
	public class WORHDTMEntity : EntityObject
	{
		private string _WO_NO = "";
		private string _ITEM_NO = "";
		private decimal _ASSM_REQ_QTY = 0;
		/// <summary>
		/// Unset, it is DateTime.MinValue and is saved as NULL; a NULL read back gives MinValue
		/// again.
		/// </summary>
		private DateTime _ASSM_REQ_DATE;

		[AttributeMapping(TableName = "WORHDTM", ColumnName = "WO_NO")]
		public string WO_NO
		{
			set { _WO_NO = value; }
			get { return _WO_NO; }
		}

		[AttributeMapping(TableName = "WORHDTM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			set { _ITEM_NO = value; }
			get { return _ITEM_NO; }
		}

		[AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_QTY")]
		public decimal ASSM_REQ_QTY
		{
			set { _ASSM_REQ_QTY = value; }
			get { return _ASSM_REQ_QTY; }
		}

		[AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_DATE")]
		public DateTime ASSM_REQ_DATE
		{
			set { _ASSM_REQ_DATE = value; }
			get { return _ASSM_REQ_DATE; }
		}
	}
}

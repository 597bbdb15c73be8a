/*
 * Holds one row of table MRVHDTM as two mapped string properties that StreamContext reads and
 * writes by reflection, taking the primary key from the database catalog rather than from the
 * class.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of table MRVHDTM.
	/// </summary>
	public class MRVHDTMEntity : EntityObject
	{
		private string _MR_NO = "";
		private string _WO_NO = "";

		[AttributeMapping(TableName = "MRVHDTM", ColumnName = "MR_NO")]
		public string MR_NO
		{
			set { _MR_NO = value; }
			get { return _MR_NO; }
		}

		[AttributeMapping(TableName = "MRVHDTM", ColumnName = "WO_NO")]
		public string WO_NO
		{
			set { _WO_NO = value; }
			get { return _WO_NO; }
		}
	}
}

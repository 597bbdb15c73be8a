/*
 * Holds one row of table MRVDTLM as plain get/set properties, each tagged with AttributeMapping so
 * that StreamContext can list them by upper-case column name, build select, insert and update text
 * from them, and fill them back from a read row. The class carries no key information; which
 * properties form the primary key is read from the database catalog by StreamContext.KeyColumns.
 * Text fields start empty and numbers at 0, so saving a new object without setting them writes
 * those values rather than NULL. The three DateTime fields start at DateTime.MinValue, which
 * StreamContext sends as NULL.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of table MRVDTLM.
	/// </summary>
	public class MRVDTLMEntity : EntityObject
	{
		private string _MR_NO = "";
		private string _MR_DT = "";
		/// <summary>
		/// ZZHDKeyLib.getSerial can supply a next value here: one above the highest SERIAL_NO among
		/// rows sharing a link column, or 1 when there are none.
		/// </summary>
		private int _SERIAL_NO = 0;
		private string _WO_NO = "";
		private string _ITEM_NO = "";
		private decimal _MR_REQ_QTY = 0;
		/// <summary>
		/// Left unset, this stays DateTime.MinValue, which StreamContext.Run binds as NULL; a NULL
		/// read back is filled as default(DateTime), the same value.
		/// </summary>
		private DateTime _MR_REQ_DATE;
		private string _REASN_CODE = "";
		private string _MR_DT_RMKS = "";
		private DateTime _ZADD_DATE;
		private string _ZADD_USER = "";
		private DateTime _ZCHG_DATE;
		private string _ZCHG_USER = "";
		private string _ZSECURITY_CODE1 = "";
		private string _ZSECURITY_CODE2 = "";
		private string _ZSECURITY_CODE3 = "";
		private string _ZSECURITY_CODE4 = "";
		private string _ZSECURITY_CODE5 = "";
		private string _ZSECURITY_CODE6 = "";
		private int _ZSECURITY_RIGHT = 0;

		/// <summary>
		/// EntityObject.TableName takes the table from the first mapped property it meets, and
		/// every mapping here names MRVDTLM, so property order does not matter.
		/// </summary>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_NO")]
		public string MR_NO
		{
			set { _MR_NO = value; }
			get { return _MR_NO; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_DT")]
		public string MR_DT
		{
			set { _MR_DT = value; }
			get { return _MR_DT; }
		}

		/// <summary>
		/// StreamContext.Fill converts the read value with Convert.ChangeType, so a column of
		/// another integer type still loads, but a value outside int range throws.
		/// </summary>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "SERIAL_NO")]
		public int SERIAL_NO
		{
			set { _SERIAL_NO = value; }
			get { return _SERIAL_NO; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "WO_NO")]
		public string WO_NO
		{
			set { _WO_NO = value; }
			get { return _WO_NO; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			set { _ITEM_NO = value; }
			get { return _ITEM_NO; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_REQ_QTY")]
		public decimal MR_REQ_QTY
		{
			set { _MR_REQ_QTY = value; }
			get { return _MR_REQ_QTY; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_REQ_DATE")]
		public DateTime MR_REQ_DATE
		{
			set { _MR_REQ_DATE = value; }
			get { return _MR_REQ_DATE; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "REASN_CODE")]
		public string REASN_CODE
		{
			set { _REASN_CODE = value; }
			get { return _REASN_CODE; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_DT_RMKS")]
		public string MR_DT_RMKS
		{
			set { _MR_DT_RMKS = value; }
			get { return _MR_DT_RMKS; }
		}

		/// <summary>
		/// SaveChanges writes every mapped property on update as well as on insert, so these audit
		/// values are overwritten with whatever the object holds at save time.
		/// </summary>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE
		{
			set { _ZADD_DATE = value; }
			get { return _ZADD_DATE; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZADD_USER")]
		public string ZADD_USER
		{
			set { _ZADD_USER = value; }
			get { return _ZADD_USER; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE
		{
			set { _ZCHG_DATE = value; }
			get { return _ZCHG_DATE; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZCHG_USER")]
		public string ZCHG_USER
		{
			set { _ZCHG_USER = value; }
			get { return _ZCHG_USER; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE1")]
		public string ZSECURITY_CODE1
		{
			set { _ZSECURITY_CODE1 = value; }
			get { return _ZSECURITY_CODE1; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE2")]
		public string ZSECURITY_CODE2
		{
			set { _ZSECURITY_CODE2 = value; }
			get { return _ZSECURITY_CODE2; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE3")]
		public string ZSECURITY_CODE3
		{
			set { _ZSECURITY_CODE3 = value; }
			get { return _ZSECURITY_CODE3; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE4")]
		public string ZSECURITY_CODE4
		{
			set { _ZSECURITY_CODE4 = value; }
			get { return _ZSECURITY_CODE4; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE5")]
		public string ZSECURITY_CODE5
		{
			set { _ZSECURITY_CODE5 = value; }
			get { return _ZSECURITY_CODE5; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_CODE6")]
		public string ZSECURITY_CODE6
		{
			set { _ZSECURITY_CODE6 = value; }
			get { return _ZSECURITY_CODE6; }
		}

		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ZSECURITY_RIGHT")]
		public int ZSECURITY_RIGHT
		{
			set { _ZSECURITY_RIGHT = value; }
			get { return _ZSECURITY_RIGHT; }
		}
	}
}

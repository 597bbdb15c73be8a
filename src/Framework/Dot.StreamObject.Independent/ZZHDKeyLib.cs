using System;

using Dot.StreamObject;

namespace Dot.StreamObject.Independent
{
	/// <summary>
	/// The next line of a header: LAST_NO, the next SERIAL_NO among the table's rows linked to
	/// the header, and DT_NO, the line key: the link value followed by the serial in four digits.
	/// </summary>
	public class ZZHDKeyLib
	{
		private StreamContext _Trans;
		private string _LNK_COLUMN = "";
		private string _LNK_COLUMN_VALUE = "";
		private string _PREFIX_CODE = "";
		private int _LAST_NO = 0;
		private string _DT_NO = "";

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string LNK_COLUMN_VALUE
		{
			set { _LNK_COLUMN_VALUE = value; }
			get { return _LNK_COLUMN_VALUE; }
		}
		public string PREFIX_CODE
		{
			set { _PREFIX_CODE = value; }
			get { return _PREFIX_CODE; }
		}
		public int LAST_NO
		{
			get { return _LAST_NO; }
		}
		public string DT_NO
		{
			get { return _DT_NO; }
		}

		public void LNK_COLUMN(string cColumn, string cValue)
		{
			_LNK_COLUMN = cColumn;
			_LNK_COLUMN_VALUE = cValue;
		}

		public void getSerial(string cTABLE_NAME)
		{
			_LAST_NO = _Trans.Select(new StreamCommand("select coalesce(max(SERIAL_NO), 0) + 1 as LAST_NO from " + cTABLE_NAME
				+ " where " + _LNK_COLUMN + " = @p0", _LNK_COLUMN_VALUE))[0].getInteger("LAST_NO");
			_DT_NO = _LNK_COLUMN_VALUE + _LAST_NO.ToString("D4");
		}
	}
}

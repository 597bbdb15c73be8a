using System;

using Dot.StreamObject;

namespace Dot.StreamObject.Independent
{
	/// <summary>
	/// What the catalog says of a column: PK_COLUMN_BIT, whether it is part of its table's
	/// primary key.
	/// </summary>
	public class ZZCOLUMN
	{
		private StreamContext _Trans;
		private bool _PK_COLUMN_BIT = false;

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public bool PK_COLUMN_BIT
		{
			get { return _PK_COLUMN_BIT; }
		}

		public void getDefault(string cTABLE_NAME, string cCOLUMN_NAME)
		{
			_PK_COLUMN_BIT = _Trans.KeyColumns(cTABLE_NAME).Contains(cCOLUMN_NAME.ToUpper());
		}
	}
}

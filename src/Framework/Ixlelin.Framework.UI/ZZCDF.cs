/*
 * Loads the custom-field definitions of one UID_CODE from ZZCDF through Trans, which must be set
 * before Process. ZZCDFS is an empty list until Process replaces it.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The screen's custom fields (ZZCDF rows) in ORDINAL order.
	/// </summary>
	public class ZZCDF
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _ZZCDFS = new List<VContexts>();

		public void Process()
		{
			// CDF_CODE breaks ties between equal ORDINAL values, so the order stays fixed.
			_ZZCDFS = _Trans.Select(new StreamCommand("select CDF_CODE, CDF_TP_CODE, CDF_LENGTH, DECIMAL_POINT, STATUS_CODE, COLUMN_NULLABLE,"
				+ " LABEL_ID, CDF_NAME01, ORDINAL from ZZCDF where UID_CODE = @p0 order by ORDINAL, CDF_CODE", _UID_CODE));
		}

		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public List<VContexts> ZZCDFS
		{
			get { return _ZZCDFS; }
		}
	}
}

/*
 * Queries ZZBTNS for the buttons of one class whose set appears in the ";"-separated BTNS_CODE. A
 * row matches when its stage and data status equal the given ones or are blank. Set Trans and the
 * codes, call Process, then read BTNS. Each call rebuilds its parameters, so BTNS reflects only
 * the last call.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// Reads the buttons of the sets in BTNS_CODE (";"-list) and class BTN_CLASS_CODE, limited by stage and data status.
	/// </summary>
	public class ZZBTNS
	{
		private string _BTNS_CODE = "";
		private string _UID_CODE = "";
		private string _BTN_CLASS_CODE = "";
		private StreamContext _Trans;
		private string _DATA_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private WebBTNS _BTNS;

		/// <summary>
		/// BTNS gets the rows ordered by ORDINAL, or null when there are none.
		/// </summary>
		public void Process()
		{
			// Cleared first, so an early return leaves BTNS null rather than the previous call's
			// result.
			_BTNS = null;
			// The three fixed values take @p0 to @p2, so set codes are numbered from @p3.
			List<object> objValues = new List<object>();
			objValues.Add(_BTN_CLASS_CODE);
			objValues.Add(_VIEW_STAGEU_CODE);
			objValues.Add(_DATA_STATUS_CODE);
			string cIn = "";
			foreach (string cCode in _BTNS_CODE.Split(';'))
			{
				if (cCode == "")
				{
					continue;
				}
				// The number is the list size before the add. For "A;;B" the empty piece is
				// skipped and cIn becomes "@p3, @p4".
				cIn += (cIn == "" ? "@p" : ", @p") + objValues.Count;
				objValues.Add(cCode);
			}
			// With no non-empty set code, no query runs and BTNS stays null.
			if (cIn == "")
			{
				return;
			}
			List<VContexts> objRows = _Trans.Select(new StreamCommand("select BTN_CODE, LABEL_ID, EVENT_ARGS, EVENT_STATUS, SHOW_STATUS from ZZBTNS"
				+ " where BTN_CLASS_CODE = @p0 and (STAGEU_CODE = '' or STAGEU_CODE = @p1) and (DATA_STATUS = '' or DATA_STATUS = @p2)"
				+ " and BTNS_CODE in (" + cIn + ") order by ORDINAL, BTN_CODE", objValues.ToArray()));
			if (objRows.Count == 0)
			{
				return;
			}
			_BTNS = new WebBTNS();
			_BTNS.Rows = objRows;
		}

		public string BTNS_CODE
		{
			set { _BTNS_CODE = value ?? ""; }
			get { return _BTNS_CODE; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public string BTN_CLASS_CODE
		{
			set { _BTN_CLASS_CODE = value ?? ""; }
			get { return _BTN_CLASS_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string DATA_STATUS_CODE
		{
			set { _DATA_STATUS_CODE = value ?? ""; }
			get { return _DATA_STATUS_CODE; }
		}
		public string VIEW_STAGEU_CODE
		{
			set { _VIEW_STAGEU_CODE = value ?? ""; }
			get { return _VIEW_STAGEU_CODE; }
		}
		public WebBTNS BTNS
		{
			get { return _BTNS; }
		}
	}
}

/*
 * Fills a screen's empty field values from the ZZDEFAULT rows of UID_CODE. Each getDefault
 * overload keeps a value that is present, and otherwise converts the stored default text to its
 * own type. Find reads all of the screen's defaults in one query on first use and caches them, so
 * UID_CODE and Trans must be set before the first lookup.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Field defaults of a screen (table ZZDEFAULT): a default fills an empty value; a value
	/// already there stays.
	/// </summary>
	public class ZZDefault : BLogic
	{
		private string _UID_CODE = "";
		/// <summary>
		/// Null until the first Find. It is never reloaded, so changing UID_CODE later still reads
		/// the first screen's defaults.
		/// </summary>
		private Dictionary<string, string> _Defaults;
		private XConvert _Convert = new XConvert();

		public string UID_CODE
		{
			set { _UID_CODE = value; }
			get { return _UID_CODE; }
		}

		public string getDefault(string cFIELD_NAME, string cValue)
		{
			return Util.Util.IsNullOrEmpty(cValue) ? Find(cFIELD_NAME) : cValue;
		}

		public int getDefault(string cFIELD_NAME, int iValue)
		{
			// For an int, 0 counts as empty, so a field set to 0 on purpose is still replaced by
			// its default.
			return iValue == 0 ? _Convert.ToInt(Find(cFIELD_NAME)) : iValue;
		}

		public decimal getDefault(string cFIELD_NAME, decimal dValue)
		{
			return Util.Util.IsNullOrEmpty(dValue) ? _Convert.ToDecimal(Find(cFIELD_NAME)) : dValue;
		}

		public DateTime getDefault(string cFIELD_NAME, DateTime dtValue)
		{
			return Util.Util.IsNullOrEmpty(dtValue) ? _Convert.ToDateTime(Find(cFIELD_NAME)) : dtValue;
		}

		private string Find(string cFIELD_NAME)
		{
			if (_Defaults == null)
			{
				_Defaults = new Dictionary<string, string>();
				foreach (VContexts objRow in Trans.Select(new StreamCommand("select FIELD_NAME, DEFAULT_VALUE from ZZDEFAULT where UID_CODE = @p0", _UID_CODE)))
				{
					_Defaults[objRow.getValue("FIELD_NAME")] = objRow.getValue("DEFAULT_VALUE");
				}
			}
			return _Defaults.ContainsKey(cFIELD_NAME) ? _Defaults[cFIELD_NAME] : "";
		}
	}
}

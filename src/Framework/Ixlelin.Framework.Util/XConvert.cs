/*
 * Converts between text and int, decimal and DateTime using the invariant culture, so results
 * don't depend on server regional settings. Parsing never throws; failures give 0 or
 * DateTime.MinValue. No conversion here reads ZZLiveBlock or Trans.
 */
using System;
using System.Globalization;

using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Text from and to values in one invariant form: dates yyyy/MM/dd. Empty or unreadable text
	/// gives 0 or DateTime.MinValue; DateTime.MinValue gives "".
	/// </summary>
	public class XConvert
	{
		private const string DATE_FORMAT = "yyyy/MM/dd";
		private const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
		private string _ZZLiveBlock = "";
		private StreamContext _Trans;

		public string ZZLiveBlock
		{
			set { _ZZLiveBlock = value; }
			get { return _ZZLiveBlock; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}

		public string ToString(string cValue)
		{
			return cValue ?? "";
		}

		public string ToString(int iValue)
		{
			return iValue.ToString(CultureInfo.InvariantCulture);
		}

		public string ToString(decimal dValue)
		{
			return dValue.ToString(CultureInfo.InvariantCulture);
		}

		public string ToString(DateTime dtValue)
		{
			// MinValue is the unset marker. It prints as "", and ToDateTime("") reads it back as
			// MinValue.
			return dtValue == DateTime.MinValue ? "" : dtValue.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
		}

		public string ToDateTimeString(DateTime dtValue)
		{
			return dtValue == DateTime.MinValue ? "" : dtValue.ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture);
		}

		public int ToInt(string cValue)
		{
			int iValue;
			// NumberStyles.Integer allows a sign and surrounding spaces but no separators, so
			// "1,000" gives 0.
			return Int32.TryParse(cValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : 0;
		}

		public decimal ToDecimal(string cValue)
		{
			decimal dValue;
			// NumberStyles.Number accepts thousands separators, so "1,234.5" reads as 1234.5.
			return Decimal.TryParse(cValue, NumberStyles.Number, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
		}

		public DateTime ToDateTime(string cValue)
		{
			DateTime dtValue;
			// Either format must match exactly: "2026/12/18" parses, while "18.12.2026" gives
			// MinValue.
			return DateTime.TryParseExact(cValue, new string[] { DATE_FORMAT, DATETIME_FORMAT }, CultureInfo.InvariantCulture,
				DateTimeStyles.None, out dtValue) ? dtValue : DateTime.MinValue;
		}
	}
}

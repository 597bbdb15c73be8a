/*
 * Treats null or empty text, a zero decimal and DateTime.MinValue as unset values.
 */
using System;

namespace Ixlelin.Framework.Util
{
	public class Util
	{
		public static bool IsNullOrEmpty(string cValue)
		{
			return String.IsNullOrEmpty(cValue);
		}

		public static bool IsNullOrEmpty(decimal dValue)
		{
			return dValue == 0;
		}

		public static bool IsNullOrEmpty(DateTime dtValue)
		{
			return dtValue == DateTime.MinValue;
		}
	}
}

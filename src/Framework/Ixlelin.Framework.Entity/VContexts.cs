/*
 * Holds one row as parallel name and value lists matched without regard to case, and reads values
 * back as text, integer or yes/no flag. setValue and getObject use the same case-insensitive
 * search, so setting "Name" after "NAME" replaces the value but keeps the first spelling. ToData
 * packs the names in insertion order, and FromData rebuilds a row from that text through Spliter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Entity
{
	/// <summary>
	/// A row of named values (names are case-insensitive). A missing name reads as "", 0 or false.
	/// </summary>
	public class VContexts
	{
		/// <summary>
		/// Kept index-aligned with _Values: position i in each list is the same entry, which the
		/// int indexer relies on.
		/// </summary>
		private List<string> _Names = new List<string>();
		private List<object> _Values = new List<object>();

		public string getValue(string cName)
		{
			object objValue = getObject(cName);
			if (objValue is DateTime)
			{
				// Dates are formatted by XConvert instead of the invariant culture, so getValue
				// and ToData carry dates in that format.
				return new XConvert().ToString((DateTime)objValue);
			}
			return objValue == null ? "" : Convert.ToString(objValue, CultureInfo.InvariantCulture);
		}

		public int getInteger(string cName)
		{
			return new XConvert().ToInt(getValue(cName));
		}

		public bool getBoolean(string cName)
		{
			switch (getValue(cName).ToUpper())
			{
				case "YES":
				case "Y":
				case "TRUE":
				case "1":
					return true;
				default:
					return false;
			}
		}

		internal object getObject(string cName)
		{
			int i = _Names.FindIndex(cItem => String.Equals(cItem, cName, StringComparison.OrdinalIgnoreCase));
			return i < 0 ? null : _Values[i];
		}

		internal void setValue(string cName, object objValue)
		{
			int i = _Names.FindIndex(cItem => String.Equals(cItem, cName, StringComparison.OrdinalIgnoreCase));
			if (i < 0)
			{
				_Names.Add(cName);
				_Values.Add(objValue);
			}
			else
			{
				_Values[i] = objValue;
			}
		}

		internal object this[int i]
		{
			get { return _Values[i]; }
		}

		/// <summary>
		/// The row as Base64("name=value") pairs joined by "|", the form Spliter reads.
		/// </summary>
		internal string ToData()
		{
			List<string> objPairs = new List<string>();
			foreach (string cName in _Names)
			{
				// Each name=value pair is Base64-encoded whole, so a "|" inside a name or value
				// cannot split the packed text.
				objPairs.Add(ZZGeneral.Base64Encoder(cName + "=" + getValue(cName)));
			}
			return String.Join("|", objPairs);
		}

		internal static VContexts FromData(string cData)
		{
			Spliter oSpliter = new Spliter(cData);
			oSpliter.Separator = '|';
			oSpliter.Separatorb = '=';
			oSpliter.DecodeBase64 = true;
			oSpliter.Split();
			VContexts objRow = new VContexts();
			foreach (string cName in oSpliter.Keys)
			{
				objRow.setValue(cName, oSpliter[cName]);
			}
			return objRow;
		}
	}
}

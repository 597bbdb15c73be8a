using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Settings (table ZZSETTING): the user's value, else the general one (LOGON_ID ''), else the default.
	/// </summary>
	public class ZZSetting : BLogic
	{
		/// <summary>
		/// "YES" is true.
		/// </summary>
		public bool getBoolean(string cSETTING_CODE, string cDefault)
		{
			List<VContexts> objRows = Trans.Select(new StreamCommand("select SETTING_VALUE from ZZSETTING where SETTING_CODE = @p0"
				+ " and (LOGON_ID = @p1 or LOGON_ID = '') order by LOGON_ID desc", cSETTING_CODE, ZZLOGON_ID));
			return (objRows.Count > 0 ? objRows[0].getValue("SETTING_VALUE") : cDefault).ToUpper() == "YES";
		}
	}
}

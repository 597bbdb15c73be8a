using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The logon sessions (table ZZLIVEBLOCK). this[liveBlock] is the session's row (LOGON_ID,
	/// LOGON_LANG); an unknown block gives an empty row.
	/// </summary>
	public class XLiveManagement
	{
		private static XLiveManagement _Instance = new XLiveManagement();
		private string _DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public string DbName
		{
			set { _DbName = value; }
			get { return _DbName; }
		}

		public VContexts this[string cZZLiveBlock]
		{
			get
			{
				List<VContexts> objRows = new StreamContext(_DbName).Select(new StreamCommand(
					"select LOGON_ID, LOGON_LANG from ZZLIVEBLOCK where LIVE_BLOCK = @p0", cZZLiveBlock));
				return objRows.Count > 0 ? objRows[0] : new VContexts();
			}
		}
	}
}

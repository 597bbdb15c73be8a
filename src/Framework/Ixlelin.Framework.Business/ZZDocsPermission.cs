using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// A user's rights on a screen (table ZZDOCSRIGHT): ACCESS, ADDNEW, UPDATE, DELETE, SECURITY_CODE.
	/// </summary>
	public class ZZDocsPermission
	{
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

		public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
		{
			return _Trans.Select(new StreamCommand("select RIGHT_CODE from ZZDOCSRIGHT where UID_CODE = @p0 and LOGON_ID = @p1 and RIGHT_CODE = @p2",
				cUID_CODE, cLOGON_ID, cRIGHT_CODE)).Count > 0;
		}
	}
}

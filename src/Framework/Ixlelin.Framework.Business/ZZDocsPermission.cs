using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// A user's rights on a screen (table ZZDOCSRIGHT): ACCESS, ADDNEW, UPDATE, DELETE, SECURITY_CODE.
	/// </summary>
	public class ZZDocsPermission : BLogic
	{
		public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
		{
			return Trans.Select(new StreamCommand("select RIGHT_CODE from ZZDOCSRIGHT where UID_CODE = @p0 and LOGON_ID = @p1 and RIGHT_CODE = @p2",
				cUID_CODE, cLOGON_ID, cRIGHT_CODE)).Count > 0;
		}
	}
}

using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// A user's data-access profile for a table (table ZZDATAAUTH: SECURITY_CODE1..6,
	/// SECURITY_RIGHT). A row whose ZSECURITY_RIGHT is above the user's SECURITY_RIGHT is not
	/// read, changed or deleted; a table without that column is not narrowed.
	/// </summary>
	public class ZZDataPermission : BLogic
	{
		private string _TABLE_NAME = "";
		private VContexts _ACCESS_AUTH = new VContexts();

		public string TABLE_NAME
		{
			set { _TABLE_NAME = value; }
			get { return _TABLE_NAME; }
		}
		public VContexts ACCESS_AUTH
		{
			get { return _ACCESS_AUTH; }
		}

		public void DataAccessRight()
		{
			List<VContexts> objRows = Trans.Select(new StreamCommand("select SECURITY_CODE1, SECURITY_CODE2, SECURITY_CODE3, SECURITY_CODE4,"
				+ " SECURITY_CODE5, SECURITY_CODE6, SECURITY_RIGHT from ZZDATAAUTH where LOGON_ID = @p0 and TABLE_NAME = @p1", ZZLOGON_ID, _TABLE_NAME));
			_ACCESS_AUTH = objRows.Count > 0 ? objRows[0] : new VContexts();
		}

		public void AccessCondition(Condition objCondition)
		{
			objCondition.LessThan("ZSECURITY_RIGHT", _ACCESS_AUTH.getInteger("SECURITY_RIGHT") + 1);
		}

		public void UpdateCondition(Condition objCondition)
		{
			AccessCondition(objCondition);
		}

		public void DeleteCondition(Condition objCondition)
		{
			AccessCondition(objCondition);
		}
	}
}

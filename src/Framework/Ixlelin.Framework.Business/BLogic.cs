using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Base of a screen's model: the request's context, logon session and user.
	/// </summary>
	public class BLogic
	{
		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _ZZLOGON_ID = "";

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string ZZLiveBlock
		{
			set { _ZZLiveBlock = value; }
			get { return _ZZLiveBlock; }
		}
		public string ZZLOGON_ID
		{
			set { _ZZLOGON_ID = value; }
			get { return _ZZLOGON_ID; }
		}
	}
}

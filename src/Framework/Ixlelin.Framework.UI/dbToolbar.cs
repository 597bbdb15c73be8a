/*
 * Fetches the BASIC buttons for the configured sets by passing its codes and Trans to a ZZBTNS and
 * running it. XWebBTNS holds an empty WebBTNS before Process and after a run that finds no rows,
 * so readers never get null.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The basic toolbar: the buttons of class BASIC in the sets BTNS_CODE.
	/// </summary>
	public class dbToolbar
	{
		private string _BTNS_CODE = "";
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private string _DATA_STATUS_CODE = "";
		private WebBTNS _XWebBTNS = new WebBTNS();

		public void Process()
		{
			ZZBTNS objBTNS = new ZZBTNS();
			objBTNS.BTNS_CODE = _BTNS_CODE;
			objBTNS.UID_CODE = _UID_CODE;
			// VIEW_STAGEU_CODE stays "", so only rows with an empty STAGEU_CODE match.
			objBTNS.BTN_CLASS_CODE = "BASIC";
			objBTNS.Trans = _Trans;
			objBTNS.DATA_STATUS_CODE = _DATA_STATUS_CODE;
			objBTNS.Process();
			_XWebBTNS = objBTNS.BTNS ?? new WebBTNS();
		}

		public string BTNS_CODE
		{
			set { _BTNS_CODE = value ?? ""; }
			get { return _BTNS_CODE; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string DATA_STATUS_CODE
		{
			set { _DATA_STATUS_CODE = value ?? ""; }
			get { return _DATA_STATUS_CODE; }
		}
		public WebBTNS XWebBTNS
		{
			get { return _XWebBTNS; }
		}
	}
}

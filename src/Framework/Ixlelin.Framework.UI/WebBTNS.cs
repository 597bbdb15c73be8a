using System;
using System.Collections.Generic;

using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A toolbar: button rows with BTN_CODE, LABEL_ID, EVENT_ARGS, EVENT_STATUS and SHOW_STATUS.
	/// </summary>
	public class WebBTNS
	{
		private List<VContexts> _Rows = new List<VContexts>();

		public List<VContexts> Rows
		{
			set { _Rows = value ?? new List<VContexts>(); }
			get { return _Rows; }
		}
	}
}

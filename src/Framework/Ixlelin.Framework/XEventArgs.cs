using System;
using System.Collections.Generic;

namespace Ixlelin.Framework
{
	/// <summary>
	/// What a caller hands to the model with an event. Top is 0 unless set.
	/// </summary>
	public class XEventArgs
	{
		private string _UDEF_CODE = "";
		private string _Events = "";
		private string _STATUS_CODE = "";
		private string _Sender = "";
		private int _Top = 0;
		private XEventData _Data = new XEventData();

		public string UDEF_CODE
		{
			set { _UDEF_CODE = value; }
			get { return _UDEF_CODE; }
		}
		public string Events
		{
			set { _Events = value; }
			get { return _Events; }
		}
		public string STATUS_CODE
		{
			set { _STATUS_CODE = value; }
			get { return _STATUS_CODE; }
		}
		public string Sender
		{
			set { _Sender = value; }
			get { return _Sender; }
		}
		public int Top
		{
			set { _Top = value; }
			get { return _Top; }
		}
		public XEventData Data
		{
			get { return _Data; }
		}
	}

	/// <summary>
	/// Named values of an event; a key never set reads "".
	/// </summary>
	public class XEventData
	{
		private Dictionary<string, string> _Data = new Dictionary<string, string>();

		public string this[string cKey]
		{
			set { _Data[cKey] = value; }
			get { return _Data.ContainsKey(cKey) ? _Data[cKey] : ""; }
		}

		public int Count
		{
			get { return _Data.Count; }
		}
	}
}

using System;
using System.Collections.Generic;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The lookup's column choice: (value, caption) pairs; Text is the chosen value, the first one when none is chosen.
	/// </summary>
	public class WebOption
	{
		private string _Text = "";
		private string _Name = "";
		private string _STATUS_CODE = "";
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private List<string[]> _Options = new List<string[]>();

		public void Add(string cValue, string cCaption)
		{
			_Options.Add(new string[] { cValue ?? "", cCaption ?? "" });
		}

		/// <summary>
		/// The pairs { value, caption } in order.
		/// </summary>
		internal List<string[]> Options
		{
			get { return _Options; }
		}

		public string Text
		{
			set { _Text = value ?? ""; }
			get { return (_Text == "" && _Options.Count > 0) ? _Options[0][0] : _Text; }
		}
		public string Name
		{
			set { _Name = value ?? ""; }
			get { return _Name; }
		}
		public string STATUS_CODE
		{
			set { _STATUS_CODE = value ?? ""; }
			get { return _STATUS_CODE; }
		}
		public string VIEW_STATUS_CODE
		{
			set { _VIEW_STATUS_CODE = value ?? ""; }
			get { return _VIEW_STATUS_CODE; }
		}
		public string VIEW_STAGEU_CODE
		{
			set { _VIEW_STAGEU_CODE = value ?? ""; }
			get { return _VIEW_STAGEU_CODE; }
		}
	}
}

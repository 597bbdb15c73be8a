using System;
using System.Web;
using System.Web.UI;

using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Base of a screen controller: holds the request's transaction and event, and routes the event to one handler.
	/// </summary>
	public class BaseAction
	{
		private StreamContext _Trans;
		private string _DbName = "";
		private string _ZZEventArgs = "";
		private string _ZZVIEW_STATUS_CODE = "";

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string DbName
		{
			set { _DbName = value ?? ""; }
			get { return _DbName; }
		}
		public string ZZEventArgs
		{
			set { _ZZEventArgs = value ?? ""; }
			get { return _ZZEventArgs; }
		}
		public string ZZVIEW_STATUS_CODE
		{
			set { _ZZVIEW_STATUS_CODE = value ?? ""; }
			get { return _ZZVIEW_STATUS_CODE; }
		}

		public virtual void OnInit(HttpContext objHttpContext)
		{
		}

		/// <summary>
		/// SAVE goes to OnAddNew (view status ADDNEW) or OnUpdate, DELETE to OnDelete, DEFAULT to OnDefault,
		/// "USERDEF;action;code" to OnUserDef, any other code to OnRetrieve.
		/// </summary>
		public virtual void Process()
		{
			string cArgs = _ZZEventArgs;
			if (cArgs == "SAVE")
			{
				if (_ZZVIEW_STATUS_CODE == "ADDNEW")
				{
					OnAddNew();
				}
				else
				{
					OnUpdate();
				}
			}
			else if (cArgs == "DELETE")
			{
				OnDelete();
			}
			else if (cArgs == "DEFAULT")
			{
				OnDefault();
			}
			else if (cArgs.StartsWith("USERDEF;"))
			{
				string[] cParts = cArgs.Split(';');
				OnUserDef(cParts[1], cParts.Length > 2 ? cParts[2] : "");
			}
			else
			{
				OnRetrieve(cArgs);
			}
		}

		public virtual void Render(HtmlTextWriter objTextWriter)
		{
		}
		public virtual void OnRetrieve(string cDefined_Code)
		{
		}
		public virtual void OnDefault()
		{
		}
		public virtual void OnUpdate()
		{
		}
		public virtual void OnAddNew()
		{
		}
		public virtual void OnDelete()
		{
		}
		public virtual void OnUserDef(string cAction_Code, string cDefined_Code)
		{
		}
	}
}

using System;
using System.Linq;
using System.Web.UI;
using System.Collections.Generic;

using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The entry form: controls laid out in Index order, and read-only captions under it.
	/// </summary>
	public class XForm
	{
		private string _UID_CODE = "";
		private string _DbName = "";
		private List<AComponent> _Objects = new List<AComponent>();
		private List<AComponent> _AuthObjects = new List<AComponent>();
		private List<VContexts> _Depends = new List<VContexts>();

		public void AddObject(AComponent objComponent)
		{
			_Objects.Add(objComponent);
		}

		public void AuthObject(AComponent objComponent)
		{
			_AuthObjects.Add(objComponent);
		}

		public void AddXDepend(List<VContexts> objDepends)
		{
			_Depends = objDepends ?? new List<VContexts>();
		}

		/// <summary>
		/// Draws the form in a div "ZZXForm"; a control is editable when cStatus is in its STATUS_CODE.
		/// </summary>
		internal void Render(HtmlTextWriter objWriter, string cStatus)
		{
			List<AComponent> objList = _Objects.OrderBy(o => o.Index).ToList();
			objWriter.Write("<div id=\"ZZXForm\">");
			Layout(objWriter, objList.Where(o => !o.IsHidden), cStatus, false);
			foreach (AComponent objComponent in objList)
			{
				if (objComponent.IsHidden)
				{
					objComponent.DrawHidden(objWriter);
				}
			}
			if (_AuthObjects.Count > 0)
			{
				Layout(objWriter, _AuthObjects, cStatus, true);
			}
			objWriter.Write("</div>");
		}

		/// <summary>
		/// NEW_LINE starts a row, NEW_CELL a label cell and a control cell; otherwise the control joins the previous cell.
		/// The read-only captions (bAuth) each get their own cell.
		/// </summary>
		private void Layout(HtmlTextWriter objWriter, IEnumerable<AComponent> objList, string cStatus, bool bAuth)
		{
			bool bRow = false, bCell = false;
			objWriter.Write(bAuth ? "<table class=\"auth\">" : "<table class=\"form\">");
			foreach (AComponent objComponent in objList)
			{
				if (objComponent.NEW_LINE || !bRow)
				{
					objWriter.Write((bCell ? "</td>" : "") + (bRow ? "</tr>" : "") + "<tr>");
					bRow = true;
					bCell = false;
				}
				if (objComponent.NEW_CELL || bAuth || !bCell)
				{
					string cX = (bCell ? "</td>" : "") + "<th>" + Window.H(objComponent.Caption) + (objComponent.Compulsory ? " *" : "") + "</th><td";
					if (objComponent.COLSPAN > 1)
					{
						cX += " colspan=\"" + objComponent.COLSPAN + "\"";
					}
					if (objComponent.ROWSPAN > 1)
					{
						cX += " rowspan=\"" + objComponent.ROWSPAN + "\"";
					}
					objWriter.Write(cX + ">");
					bCell = true;
				}
				else
				{
					objWriter.Write(" ");
				}
				objComponent.Draw(objWriter, !bAuth && objComponent.IsEditable(cStatus));
			}
			objWriter.Write((bCell ? "</td>" : "") + (bRow ? "</tr>" : "") + "</table>");
		}

		/// <summary>
		/// The controls added by AddObject (their values post).
		/// </summary>
		internal List<AComponent> Objects
		{
			get { return _Objects; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public string DbName
		{
			set { _DbName = value ?? ""; }
			get { return _DbName; }
		}
	}
}

using System;
using System.Collections.Generic;

using Ixlelin.Framework.Entity;

namespace Dot.StreamObject
{
	/// <summary>
	/// Rows of a query: XDeclare... declares the columns, AddNew starts a row, this[name] sets a
	/// value, PK_DATA the row's key data, Update keeps the row in Rows.
	/// </summary>
	public class Wxf
	{
		private List<AttributeMapping> _Declare = new List<AttributeMapping>();
		private List<AttributeMapping> _Columns = new List<AttributeMapping>();
		private List<VContexts> _Rows = new List<VContexts>();
		private VContexts _Row = new VContexts();

		public void XDeclareStart()
		{
			_Declare = new List<AttributeMapping>();
		}

		public void XDeclare(AttributeMapping objMapping)
		{
			_Declare.Add(objMapping);
		}

		public void XDeclareFinal()
		{
			_Columns = _Declare;
			_Rows = new List<VContexts>();
		}

		public void AddNew()
		{
			_Row = new VContexts();
		}

		public object this[string cName]
		{
			set { _Row.setValue(cName, value); }
			get { return _Row.getObject(cName); }
		}

		public string PK_DATA
		{
			set { _Row.setValue("PK_DATA", value); }
			get { return _Row.getValue("PK_DATA"); }
		}

		public void Update()
		{
			_Rows.Add(_Row);
		}

		public List<AttributeMapping> Columns
		{
			get { return _Columns; }
		}
		public List<VContexts> Rows
		{
			get { return _Rows; }
		}
	}
}

/*
 * Loads the ZZDEPEND rows of one UID_CODE through Trans, which must be set before Process. Depends
 * is an empty list until Process replaces it.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The screen's field dependencies (ZZDEPEND rows: FIELD_NAME, DEPEND_FIELD).
	/// </summary>
	public class XDepend
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private List<VContexts> _Depends = new List<VContexts>();

		public void Process()
		{
			// Rows are sorted by FIELD_NAME, then DEPEND_FIELD, so all the dependencies of one
			// field sit together.
			_Depends = _Trans.Select(new StreamCommand("select FIELD_NAME, DEPEND_FIELD from ZZDEPEND where UID_CODE = @p0 order by FIELD_NAME, DEPEND_FIELD", _UID_CODE));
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
		public List<VContexts> Depends
		{
			get { return _Depends; }
		}
	}
}

/*
 * Looks up captions in an in-memory copy of ZZCAPTION keyed "UID_CODE|LABEL_ID". The first lookup
 * loads the table through DbName, which must be set by then. Rows added afterwards are not seen by
 * this instance.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Captions (table ZZCAPTION): a screen's own, else the general one (UID_CODE ''), else the
	/// label itself.
	/// </summary>
	public class ZZCaptions
	{
		private string _DbName = "";
		private Dictionary<string, string> _Captions;

		public string DbName
		{
			set { _DbName = value; }
			get { return _DbName; }
		}

		/// <summary>
		/// Reads the captions once.
		/// </summary>
		public void LoadCaption()
		{
			if (_Captions == null)
			{
				_Captions = new Dictionary<string, string>();
				// If two rows share UID_CODE and LABEL_ID, the one read later wins.
				foreach (VContexts objRow in new StreamContext(_DbName).Select(new StreamCommand("select UID_CODE, LABEL_ID, CAPTION from ZZCAPTION")))
				{
					_Captions[objRow.getValue("UID_CODE") + "|" + objRow.getValue("LABEL_ID")] = objRow.getValue("CAPTION");
				}
			}
		}

		public string Caption(string cUID_CODE, string cLABEL_ID)
		{
			LoadCaption();
			if (_Captions.ContainsKey(cUID_CODE + "|" + cLABEL_ID))
			{
				return _Captions[cUID_CODE + "|" + cLABEL_ID];
			}
			// General captions have UID_CODE '', so their keys start with "|".
			return _Captions.ContainsKey("|" + cLABEL_ID) ? _Captions["|" + cLABEL_ID] : cLABEL_ID;
		}

		public string Caption(string cLABEL_ID)
		{
			return Caption("", cLABEL_ID);
		}
	}
}

/*
 * Loads all rows of CommandText into memory in Open, through StreamContext.Select with Top, then
 * steps through them with EOF, MoveNext and the indexer.
 */
using System;
using System.Collections.Generic;

using Ixlelin.Framework.Entity;

namespace Dot.StreamObject
{
	/// <summary>
	/// Reads the rows of CommandText, at most Top of them (0 = all), one at a time.
	/// </summary>
	public class QueryRows
	{
		private StreamContext _Trans;
		private StreamCommand _CommandText = "";
		private int _Top = 0;
		private List<VContexts> _Rows = new List<VContexts>();
		private int _Position = 0;

		public QueryRows(StreamContext Trans)
		{
			_Trans = Trans;
		}

		public StreamCommand CommandText
		{
			set { _CommandText = value; }
			get { return _CommandText; }
		}
		public int Top
		{
			set { _Top = value; }
			get { return _Top; }
		}

		public void Open()
		{
			// Rerunning Open repeats the query and starts again at the first row; before any Open,
			// the list is empty and EOF is true.
			_Rows = _Trans.Select(_CommandText, _Top);
			_Position = 0;
		}

		public bool EOF
		{
			get { return _Position >= _Rows.Count; }
		}

		public void MoveNext()
		{
			_Position++;
		}

		public object this[int i]
		{
			// Reads column i of the current row; when EOF is true, the list index is out of range
			// and this throws.
			get { return _Rows[_Position][i]; }
		}

		public void Close()
		{
			_Rows = new List<VContexts>();
			_Position = 0;
		}
	}
}

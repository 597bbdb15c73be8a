/*
 * Collects what StreamContext.RetrieveEntitys needs to read one entity type: conditions from
 * NewCondition, order columns from OrderBy, and Top. Column names are checked against the type's
 * mapped columns, captured once in the constructor, and unknown names are dropped without error.
 * Make must get the same StreamCommand that the select text goes into, because each condition
 * appends its values there as @p parameters.
 */
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
	/// <summary>
	/// What to read of one entity type: its conditions (ANDed), order and Top (0 = no limit).
	/// </summary>
	public class CriteriaRetrieve
	{
		private Type _EntityType;
		private ICollection<string> _Columns;
		private int _Top = 0;
		private List<Condition> _Conditions = new List<Condition>();
		private List<string> _OrderBy = new List<string>();

		public CriteriaRetrieve(Type objEntityType)
		{
			_EntityType = objEntityType;
			_Columns = EntityObject.Columns(objEntityType).Keys;
		}

		public int Top
		{
			set { _Top = value; }
			get { return _Top; }
		}

		internal Type EntityType
		{
			get { return _EntityType; }
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition(_Columns);
			_Conditions.Add(objCondition);
			return objCondition;
		}

		public void OrderBy(string cColumn, bool bAscending)
		{
			// For example, OrderBy("MRVDTLM.serial_no", false) adds "SERIAL_NO DESC"; earlier
			// calls sort first.
			string cName = Condition.ColumnOf(cColumn, _Columns);
			if (cName != "")
			{
				_OrderBy.Add(cName + (bAscending ? " ASC" : " DESC"));
			}
		}

		/// <summary>
		/// The where, order by and limit clauses.
		/// </summary>
		internal string Make(StreamCommand objCommand)
		{
			List<string> objParts = new List<string>();
			foreach (Condition objCondition in _Conditions)
			{
				string cPart = objCondition.Make(objCommand);
				// A condition with no valid terms yields empty text and is skipped, so no empty
				// AND operand appears.
				if (cPart != "")
				{
					objParts.Add(cPart);
				}
			}
			return (objParts.Count > 0 ? " where " + String.Join(" AND ", objParts) : "")
				+ (_OrderBy.Count > 0 ? " order by " + String.Join(", ", _OrderBy) : "")
				+ (_Top > 0 ? " limit " + _Top : "");
		}
	}
}

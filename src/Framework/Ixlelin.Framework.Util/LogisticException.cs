using System;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// A business error: the field (Name), the message code (Logistic) and the value it concerns (Refx).
	/// </summary>
	public class LogisticException : Exception
	{
		private string _Name = "";
		private string _Logistic = "";
		private string _Refx = "";

		public LogisticException(string Name, string Logistic, string Refx) : base(Name + " " + Logistic + " " + Refx)
		{
			_Name = Name;
			_Logistic = Logistic;
			_Refx = Refx;
		}

		public string Name
		{
			get { return _Name; }
		}
		public string Logistic
		{
			get { return _Logistic; }
		}
		public string Refx
		{
			get { return _Refx; }
		}
	}
}

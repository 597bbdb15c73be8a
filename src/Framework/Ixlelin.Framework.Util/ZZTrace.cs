using System;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Writes lines to the program's log (standard error); Debug only while IXLELIN_DEBUG_LOG is on.
	/// </summary>
	public class ZZTrace
	{
		public static bool IXLELIN_DEBUG_LOG = false;

		public static void Debug(string cFILE_NAME, string cText)
		{
			if (IXLELIN_DEBUG_LOG)
			{
				Write("DEBUG", cFILE_NAME, cText);
			}
		}

		public static void Error(string cFILE_NAME, string cText)
		{
			Write("ERROR", cFILE_NAME, cText);
		}

		public static void Error(string cFILE_NAME, Exception objException)
		{
			Write("ERROR", cFILE_NAME, objException.ToString());
		}

		private static void Write(string cLevel, string cFILE_NAME, string cText)
		{
			Console.Error.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + cLevel + " " + cFILE_NAME + " " + cText);
		}
	}
}

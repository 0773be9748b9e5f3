// Stand-in for PascalABC.NET's system unit (PABCSystem) and the initializers of its units,
// which no registry serves: own code with only the members src/pcboot.cs calls.
using System;
using System.Collections.Generic;
using System.Text;

namespace PABCSystem
{

	public class PABCSystem
	{
		public static bool IsConsoleApplication = false;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		public static System.Random rnd = new System.Random();
		public static void Randomize()
		{
			rnd = new System.Random();
		}
		public static int Random(int n)
		{
			return rnd.Next(n);
		}
		public static void Write(params object[] values)
		{
			foreach (object v in values)
				Console.Out.Write(v);
		}
		public static void writeln(params object[] values)
		{
			Write(values);
			Console.Out.WriteLine();
		}
		public static string ClipShortString(string s, int n)
		{
			if (s.Length > n)
				return s.Substring(0, n);
			return s;
		}
		public static char GetCharInShortString(string s, int i, int n)
		{
			return s[i - 1];
		}
	}

}

namespace PABCSystem_implementation______
{

	public class PABCSystem_implementation______
	{
		public static void __InitModule__()
		{
			if (!Console.IsOutputRedirected)
				Console.OutputEncoding = new UTF8Encoding(false);
		}
	}

}

namespace PABCExtensions_implementation______
{

	public class PABCExtensions_implementation______
	{
		public static void __InitModule__()
		{
		}
	}

}

namespace __RunMode_implementation______
{

	public class __RunMode_implementation______
	{
		public static void __InitModule__()
		{
		}
	}

}

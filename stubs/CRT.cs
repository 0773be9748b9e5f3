// Stand-in for PascalABC.NET's CRT unit and its initializer, which no registry serves:
// own code with only the members src/pcboot.cs calls, on System.Console.
using System;
using System.Threading;

namespace CRT
{

	public class CRT
	{
		public static int Black = 0;
		public static int Blue = 1;
		public static int Red = 4;
		public static int LightGray = 7;
		public static int DarkGray = 8;
		public static int LightBlue = 9;
		public static int LightGreen = 10;
		public static int LightRed = 12;
		public static int Yellow = 14;
		public static int White = 15;
		public static bool code_waits = false;
		public static char code = '\0';
		public static void TextColor(int c)
		{
			Console.ForegroundColor = (ConsoleColor)c;
		}
		public static void TextBackground(int c)
		{
			Console.BackgroundColor = (ConsoleColor)c;
		}
		public static void ClrScr()
		{
			Console.Clear();
		}
		public static void GotoXY(int x, int y)
		{
			Console.SetCursorPosition(x - 1, y - 1);
		}
		public static void ClearLine()
		{
			int top = Console.CursorTop;
			Console.SetCursorPosition(0, top);
			Console.Write(new string(' ', Math.Max(Console.WindowWidth - 1, 0)));
			Console.SetCursorPosition(0, top);
		}
		public static void Delay(int ms)
		{
			Thread.Sleep(ms);
		}
		// Input that is not a terminal comes as characters: "\0p" is F1. So does all input when output
		// is redirected (a test), where Mono's console reads no keys from the terminal.
		public static bool KeyPressed()
		{
			if (code_waits)
				return true;
			if (Console.IsInputRedirected || Console.IsOutputRedirected)
				return Console.In.Peek() >= 0;
			return Console.KeyAvailable;
		}
		public static char ReadKey()
		{
			if (code_waits)
			{
				code_waits = false;
				return code;
			}
			if (Console.IsInputRedirected || Console.IsOutputRedirected)
				return (char)Console.In.Read();
			ConsoleKeyInfo key = Console.ReadKey(true);
			if (key.KeyChar != '\0')
				return key.KeyChar;
			code = (char)key.Key;
			code_waits = true;
			return '\0';
		}
	}

}

namespace CRT_implementation______
{

	public class CRT_implementation______
	{
		public static void __InitModule__()
		{
		}
	}

}

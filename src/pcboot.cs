/*
 * Plays a timed console imitation of a PC power-on self-test followed by an operating-system boot:
 * a splash logo with a progress bar, a desktop-like screen and finally a full-screen stop-error
 * page. The CRT unit handles colours, cursor placement, delays and key polling, and PABCSystem
 * handles output and random numbers. Control runs as one nested call chain: Main sets up the
 * runtime, then power_on_screen draws the start-up screen, calls mem_test and detect_sec_slave,
 * and waits for keys; one key value leads through screen_2 into windows, which ends in bsod. The
 * static field y is shared along this chain: power_on_screen reuses it for several random picks
 * and finally as its wait-loop condition. bsod sets y to 0, so when the chain unwinds that wait
 * loop ends and the screen is cleared. Keys are read in pairs and compared by the decimal code of
 * the second character.
 */
using System;
using PABCSystem;
using CRT;


namespace pc_boot
{

	public class pc_boot
	{
		/// <summary>
		/// Scratch integer shared across methods. power_on_screen stores a year value, a processor
		/// index 0..6, a disk pick 0..4 and the floppy-wait counter in it, one after another. bsod
		/// resets it to 0, and that reset is what stops the wait loop in power_on_screen after the
		/// boot chain returns.
		/// </summary>
		public static int y = 0;
		/// <summary>
		/// Clock figure shown on the processor line. power_on_screen sets it to Random(325) * 8 +
		/// 1000, a multiple of 8 from 1000 to 3592. It always has four digits, which keeps the
		/// banner to its right in a fixed column.
		/// </summary>
		public static int cpu_mhz = 0;
		/// <summary>
		/// Processor label picked from seven strings by y. The labels for y below 4 are two
		/// characters shorter than the others, and power_on_screen pads them back.
		/// </summary>
		public static string cpu_name = "";
		/// <summary>
		/// Decimal text of the code of the second character in key_2. It is set only when a key is
		/// waiting and otherwise keeps its last value, so one matching key press keeps acting on
		/// later loop passes.
		/// </summary>
		public static string key_2_n = "";
		/// <summary>
		/// Up to two characters read from the keyboard by power_on_screen for one key-pressed
		/// event.
		/// </summary>
		public static string key_2 = "";
		/// <summary>
		/// Year, month and day shown on the bottom line: p_y is y plus 0..19, p_m is 1..12 and p_d
		/// is 0..28. Day and month are zero-padded to two digits when below 10.
		/// </summary>
		public static int p_y = 0;
		public static int p_m = 0;
		public static int p_d = 0;
		/// <summary>
		/// Four-digit number from 1000 to 9999, printed between dashes in the bottom-line
		/// identifier.
		/// </summary>
		public static int n_b = 0;
		public static object[] ap = null;
		public static object[] aq = null;
		public static object[] ar = null;
		public static object[] at = null;
		public static object[] au = null;
		public static object[] av = null;
		public static object[] aw = null;
		public static object[] ax = null;
		public static object[] ay = null;
		public static object[] az = null;
		public static object[] ba = null;
		public static object[] bb = null;
		public static object[] bc = null;
		public static object[] bd = null;
		public static object[] be = null;
		public static object[] bg = null;
		public static object[] bh = null;
		public static object[] bj = null;
		public static object[] bk = null;
		public static object[] bm = null;
		public static object[] bn = null;
		public static object[] bp = null;
		public static object[] bq = null;
		public static object[] bt = null;
		public static object[] bu = null;
		public static object[] bv = null;
		public static object[] bx = null;
		public static object[] bz = null;
		public static object[] ca = null;
		public static object[] cb = null;
		public static object[] cc = null;
		public static object[] cd = null;
		public static object[] ce = null;
		public static object[] cf = null;
		public static object[] cg = null;
		public static object[] ch = null;
		public static object[] ci = null;
		public static object[] cj = null;
		public static object[] cl = null;
		public static object[] cm = null;
		public static object[] cn = null;
		public static object[] co = null;
		public static object[] cp = null;
		public static object[] cq = null;
		public static object[] cr = null;
		public static object[] cs = null;
		public static object[] ct = null;
		public static object[] cu = null;
		public static object[] cv = null;
		public static object[] cw = null;
		public static object[] cx = null;
		public static object[] cy = null;
		public static object[] cz = null;
		public static object[] da = null;
		public static object[] db = null;
		public static object[] dd = null;
		public static object[] de = null;
		public static object[] df = null;
		public static object[] dg = null;
		public static object[] dh = null;
		public static object[] di = null;
		public static object[] dj = null;
		public static object[] dk = null;
		public static object[] dl = null;
		public static object[] dm = null;
		public static object[] dn = null;
		public static object[] dp = null;
		public static object[] dq = null;
		public static object[] dr = null;
		public static object[] ds = null;
		public static object[] dt = null;
		public static object[] du = null;
		public static object[] dv = null;
		public static object[] dw = null;
		public static object[] dx = null;
		public static object[] dy = null;
		public static object[] dz = null;
		public static object[] ea = null;
		public static object[] eb = null;
		public static object[] ec = null;
		public static object[] ed = null;
		public static object[] ee = null;
		public static object[] ef = null;
		public static object[] eg = null;
		public static object[] eh = null;
		public static object[] ei = null;
		public static object[] ej = null;
		public static object[] ek = null;
		public static object[] el = null;
		public static object[] em = null;
		public static object[] en = null;
		public static object[] eo = null;
		public static object[] ep = null;
		public static object[] eq = null;
		public static object[] er = null;
		public static object[] es = null;
		public static object[] et = null;
		public static object[] eu = null;
		public static object[] ev = null;
		public static object[] ew = null;
		public static object[] ex = null;
		public static object[] ey = null;
		public static object[] ez = null;
		public static object[] fa = null;
		/// <summary>
		/// Guards Main's one-time runtime setup. A second call to Main skips re-adding the locale
		/// entries and re-running the module initialisers.
		/// </summary>
		public static bool _Initialized = false;
		/// <summary>
		/// Animates a memory counter on one line. j is (Random(1600) + 512) * 256, so
		/// 131072..540416, and the step is k = j / 128. The loop runs for ii = 0..128, which is 129
		/// passes, and prints ik before adding k, so the last figure shown is 128 * k, which equals
		/// j. For example, Random = 0 gives k = 1024, and the counter climbs from 0 to 131072K. The
		/// shared-memory figure x_a is a multiple of 16 from 0 to 1904 and stays fixed.
		/// </summary>
		public static void mem_test()
		{
			CRT.CRT.Delay(300);
			PABCSystem.PABCSystem.Randomize();
			int j = (PABCSystem.PABCSystem.Random(1600) + 512) * 256;
			int k = j / 128;
			int ik = 0;
			int x_a = PABCSystem.PABCSystem.Random(120) * 16;
			// The first write shows 0K and holds it for 600 ms before the counting starts.
			PABCSystem.PABCSystem.Write("  Memory Test : ", ik, "K OK+  ", x_a, "K shared memory");
			CRT.CRT.Delay(600);
			int l = 128;
			// Each pass clears the current line and writes the whole line again, so the count
			// changes in place. At 6 ms per pass the climb takes about 0.8 s plus drawing time.
			for (int ii = 0; ii <= l; ++ii)
			{
				CRT.CRT.ClearLine();
				PABCSystem.PABCSystem.Write("  Memory Test : ", ik, "K OK+  ", x_a, "K shared memory");
				ik += k;
				CRT.CRT.Delay(6);
			}
		}
		/// <summary>
		/// Shows a detection line and waits up to 220 polls of 50 ms each, about 11 seconds, for a
		/// key pair whose second character has code 115. A match ends the wait at once and prints
		/// "Skiped"; otherwise the wait times out and prints "None". The method ends with writeln,
		/// so the caller continues on the next line.
		/// </summary>
		public static void detect_sec_slave()
		{
			bool f = true;
			int ii = 0;
			int k = 0;
			string l = "";
			string s = "";
			PABCSystem.PABCSystem.Write("  Detecting Secondary Slave ... [Press ");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("F4");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write(" to skip]");
			do
			{
				++ii;
				CRT.CRT.Delay(50);
				// When a key is waiting, two characters are read, and the second ReadKey blocks
				// until one more character is available. The pair is kept to two characters, and s
				// becomes the decimal code of the second one. For example, code 65 gives s = "65",
				// which matches neither test, so the wait goes on.
				if (CRT.CRT.KeyPressed() == f)
				{
					l = PABCSystem.PABCSystem.ClipShortString(Convert.ToString(CRT.CRT.ReadKey()), 2);
					l = PABCSystem.PABCSystem.ClipShortString(l + Convert.ToString(CRT.CRT.ReadKey()), 2);
					s = Convert.ToString((int)PABCSystem.PABCSystem.GetCharInShortString(l, 2, 2));
				}
				// If yet another key is already waiting after the pair was read, the last pair is
				// echoed on the line. The waiting key itself is left for the next pass to read.
				if (CRT.CRT.KeyPressed() == f)
				{
					PABCSystem.PABCSystem.Write(l);
				}
				// s is never cleared, so once it holds "115" both tests stay true. ii is set to
				// exactly 220 because the loop ends only on equality with that value.
				if (s == "115")
					k = 1;
				if (s == "115")
					ii = 220;
			} 
			while (ii != 220);
			// ClearLine removes the prompt and its key hint before the final status is printed on
			// the same line.
			CRT.CRT.ClearLine();
			PABCSystem.PABCSystem.Write("  Detecting Secondary Slave ... ");
			if (k == 1)
			{
				PABCSystem.PABCSystem.writeln("Skiped");
			}
			else PABCSystem.PABCSystem.writeln("None");
		}
		/// <summary>
		/// Paints a full-screen stop-error page and plays a beep pattern, then runs a countdown on
		/// row 39 with one step per 1000 ms delay. The page is blue, or red when Random(4) gives 0
		/// (one chance in four). A key pair whose second character code is 112 sets k to 0, so the
		/// countdown ends after that pass. Code 102 draws a small face on row 27. The method
		/// finishes by beeping and setting the shared y to 0.
		/// </summary>
		public static void bsod()
		{
			bool t = true;
			int ii = 0;
			string l = "";
			string s = "";
			// Setting the background before ClrScr makes the whole screen take that colour.
			CRT.CRT.TextBackground(CRT.CRT.Blue);
			ii = PABCSystem.PABCSystem.Random(4);
			if (ii == 0)
				CRT.CRT.TextBackground(CRT.CRT.Red);
			CRT.CRT.ClrScr();
			PABCSystem.PABCSystem.writeln();
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.writeln("  A problem has been detected and Windows has been shut dowsn to prevent damage to your coputer.");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  The problem seems to be cuased by the following file: SPCMDCON.SYS");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  PAGE_FAULT_IN_NONPAGED_AREA");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  If this is the first time you ve seen this stop error screen, restart your computer. If this screen appears again,    follow these steps:");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  Check to make sure any new hardware or software is properly installed. If this is a new installation, ask your        hardware or software manufacturer for any windows updates you might need.");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  If problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such    as caching or shadowing. If you need to use Safe mode to remove or disable components, restart your computer, press   F8 to select Advanced Startup options, and then select safe Mode.");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  Technical information:");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  *** STOP 0x00000050 (0xFD3094C2,0x00000001, 0x0FBFE7617, 0x00000000)");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  ***  SPCMDCON.SYS - Address FBFE 7617 base at FBFE5000, DateStamp 3d6dd67c");
			// Console.Beep blocks for each tone's duration, so this sequence, including the delay
			// and the 4220 ms last tone, holds the screen for about 4.7 seconds before the
			// countdown appears.
			System.Console.Beep(120, 70);
			System.Console.Beep(240, 70);
			System.Console.Beep(920, 80);
			System.Console.Beep(240, 70);
			CRT.CRT.Delay(30);
			System.Console.Beep(120, 70);
			System.Console.Beep(240, 70);
			System.Console.Beep(920, 4220);
			// k starts at 16 and is decremented before it is printed. The first number shown is
			// 15, and the loop ends when the decrement reaches 0, after 16 passes of about one
			// second each.
			int k = 16;
			do
			{
				// The cursor is moved back to row 39 on every pass, because the face output and
				// writeln move it elsewhere.
				CRT.CRT.GotoXY(1, 39);
				--k;
				CRT.CRT.ClearLine();
				PABCSystem.PABCSystem.writeln("  Press F1 to EXIT from this programm, Press Double F to RESPECT (Automatic EXIT after ", k, " seconds)");
				// Same pair reading as in detect_sec_slave. Because the second ReadKey blocks, a
				// lone key press stalls the countdown until another character arrives.
				if (CRT.CRT.KeyPressed() == t)
				{
					l = PABCSystem.PABCSystem.ClipShortString(Convert.ToString(CRT.CRT.ReadKey()), 2);
					l = PABCSystem.PABCSystem.ClipShortString(l + Convert.ToString(CRT.CRT.ReadKey()), 2);
					s = Convert.ToString((int)PABCSystem.PABCSystem.GetCharInShortString(l, 2, 2));
				}
				// s keeps its value between passes. A match on "102" redraws the face every
				// second, and "112" ends the loop at the end of the same pass, after its
				// one-second delay.
				if (s == "112")
					k = 0;
				if (s == "102")
					CRT.CRT.GotoXY(1, 27);
				if (s == "102")
				{
					PABCSystem.PABCSystem.writeln(" (∙_∙)> ");
				}
				CRT.CRT.Delay(1000);
			} 
			while (k != 0);
			System.Console.Beep(2100, 360);
			// Resetting the shared y unwinds the boot chain: when screen_2 returns,
			// power_on_screen sees y == 0 and leaves its wait loop.
			y = 0;
		}
		/// <summary>
		/// Shows a splash logo and animates a progress bar for a bounded number of frames. It then
		/// draws a desktop-like screen with coloured bands and a greeting word, waits a random
		/// 1000..6999 ms and calls bsod directly, so this method returns only after bsod does.
		/// </summary>
		public static void windows()
		{
			int ii = 0;
			int k = 0;
			CRT.CRT.Delay(600);
			CRT.CRT.ClrScr();
			// Rows up to 40 are addressed here and elsewhere, so the layout assumes a console
			// window at least that tall.
			CRT.CRT.GotoXY(1, 40);
			PABCSystem.PABCSystem.Write("   (C) Корпорация Майкрософт                                                                             MICROSOFT");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			CRT.CRT.GotoXY(1, 14);
			PABCSystem.PABCSystem.Write("                                                       ▄█████▄");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.writeln(" ▄     ▄");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			PABCSystem.PABCSystem.Write("                                                      ▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.writeln("▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			PABCSystem.PABCSystem.Write("                                                      ▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.writeln("▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			PABCSystem.PABCSystem.Write("                                                      █▀▀▀▀▀█");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.writeln(" ███████");
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("                                                      ▄█████▄");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.Write(" ▄");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.Write(" ▀▀▀ ");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("▄");
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("                                                     ▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("                                                     ▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("▐██████▌");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write("                                        Microsoft(R) ");
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("█▀▀▀▀▀█");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.Write(" ███████");
			CRT.CRT.TextColor(CRT.CRT.DarkGray);
			PABCSystem.PABCSystem.writeln(" TM");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("                                       \\      /.    |         _");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.Write("▀▀▀");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			PABCSystem.PABCSystem.writeln("\\/[]");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("                                        \\    / |┌┐┌-┤/\\\\    /(   ");
			CRT.CRT.TextColor(CRT.CRT.LightRed);
			PABCSystem.PABCSystem.writeln(" /\\|");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.writeln("                                         \\/\\/  |||└-┤\\/ \\/\\/ _)");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.writeln("                                           PROFESSIONAL");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln();
			CRT.CRT.Delay(300);
			CRT.CRT.TextColor(CRT.CRT.DarkGray);
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("                                              ┌----------------------┐");
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("                                              └----------------------┘");
			// k is 150..649, and the loop runs k + 1 frames at 30 ms each: roughly 4.5 to 19.5
			// seconds of animation plus drawing time.
			k = PABCSystem.PABCSystem.Random(500) + 150;
			for (ii = 0; ii <= k; ++ii)
			{
				// Each frame is redrawn on row 30 from column 1, so ClearLine first removes the
				// previous frame.
				CRT.CRT.GotoXY(1, 30);
				CRT.CRT.ClearLine();
				PABCSystem.PABCSystem.Write("                                              |");
				CRT.CRT.TextColor(CRT.CRT.LightBlue);
				// ii % 57 picks one of 57 frames, padded to one width so the closing '|' keeps its
				// column. Frames 0 and 54..56 are blank, so the bar sweeps across, pauses and
				// restarts. For example, ii = 60 gives 60 % 57 = 3, the fourth frame.
				if (ii % 57 == 0)
				{
					PABCSystem.PABCSystem.Write("                      ");
				}
				if (ii % 57 == 1)
				{
					PABCSystem.PABCSystem.Write("▌                     ");
				}
				if (ii % 57 == 2)
				{
					PABCSystem.PABCSystem.Write("█                     ");
				}
				if (ii % 57 == 3)
				{
					PABCSystem.PABCSystem.Write("▐▌                    ");
				}
				if (ii % 57 == 4)
				{
					PABCSystem.PABCSystem.Write(" █                    ");
				}
				if (ii % 57 == 5)
				{
					PABCSystem.PABCSystem.Write("▌▐▌                   ");
				}
				if (ii % 57 == 6)
				{
					PABCSystem.PABCSystem.Write("█ █                   ");
				}
				if (ii % 57 == 7)
				{
					PABCSystem.PABCSystem.Write("▐▌▐▌                  ");
				}
				if (ii % 57 == 8)
				{
					PABCSystem.PABCSystem.Write(" █ █                  ");
				}
				if (ii % 57 == 9)
				{
					PABCSystem.PABCSystem.Write("▌▐▌▐▌                 ");
				}
				if (ii % 57 == 10)
				{
					PABCSystem.PABCSystem.Write("█ █ █                 ");
				}
				if (ii % 57 == 11)
				{
					PABCSystem.PABCSystem.Write("▐▌▐▌▐▌                ");
				}
				if (ii % 57 == 12)
				{
					PABCSystem.PABCSystem.Write(" █ █ █                ");
				}
				if (ii % 57 == 13)
				{
					PABCSystem.PABCSystem.Write(" ▐▌▐▌▐▌               ");
				}
				if (ii % 57 == 14)
				{
					PABCSystem.PABCSystem.Write("  █ █ █               ");
				}
				if (ii % 57 == 15)
				{
					PABCSystem.PABCSystem.Write("  ▐▌▐▌▐▌              ");
				}
				if (ii % 57 == 16)
				{
					PABCSystem.PABCSystem.Write("   █ █ █              ");
				}
				if (ii % 57 == 17)
				{
					PABCSystem.PABCSystem.Write("   ▐▌▐▌▐▌             ");
				}
				if (ii % 57 == 18)
				{
					PABCSystem.PABCSystem.Write("    █ █ █             ");
				}
				if (ii % 57 == 19)
				{
					PABCSystem.PABCSystem.Write("    ▐▌▐▌▐▌            ");
				}
				if (ii % 57 == 20)
				{
					PABCSystem.PABCSystem.Write("     █ █ █            ");
				}
				if (ii % 57 == 21)
				{
					PABCSystem.PABCSystem.Write("     ▐▌▐▌▐▌           ");
				}
				if (ii % 57 == 22)
				{
					PABCSystem.PABCSystem.Write("      █ █ █           ");
				}
				if (ii % 57 == 23)
				{
					PABCSystem.PABCSystem.Write("      ▐▌▐▌▐▌          ");
				}
				if (ii % 57 == 24)
				{
					PABCSystem.PABCSystem.Write("       █ █ █          ");
				}
				if (ii % 57 == 25)
				{
					PABCSystem.PABCSystem.Write("       ▐▌▐▌▐▌         ");
				}
				if (ii % 57 == 26)
				{
					PABCSystem.PABCSystem.Write("        █ █ █         ");
				}
				if (ii % 57 == 27)
				{
					PABCSystem.PABCSystem.Write("        ▐▌▐▌▐▌        ");
				}
				if (ii % 57 == 28)
				{
					PABCSystem.PABCSystem.Write("         █ █ █        ");
				}
				if (ii % 57 == 29)
				{
					PABCSystem.PABCSystem.Write("         ▐▌▐▌▐▌       ");
				}
				if (ii % 57 == 30)
				{
					PABCSystem.PABCSystem.Write("          █ █ █       ");
				}
				if (ii % 57 == 31)
				{
					PABCSystem.PABCSystem.Write("          ▐▌▐▌▐▌      ");
				}
				if (ii % 57 == 32)
				{
					PABCSystem.PABCSystem.Write("           █ █ █      ");
				}
				if (ii % 57 == 33)
				{
					PABCSystem.PABCSystem.Write("           ▐▌▐▌▐▌     ");
				}
				if (ii % 57 == 34)
				{
					PABCSystem.PABCSystem.Write("            █ █ █     ");
				}
				if (ii % 57 == 35)
				{
					PABCSystem.PABCSystem.Write("            ▐▌▐▌▐▌    ");
				}
				if (ii % 57 == 36)
				{
					PABCSystem.PABCSystem.Write("             █ █ █    ");
				}
				if (ii % 57 == 37)
				{
					PABCSystem.PABCSystem.Write("             ▐▌▐▌▐▌   ");
				}
				if (ii % 57 == 38)
				{
					PABCSystem.PABCSystem.Write("              █ █ █   ");
				}
				if (ii % 57 == 39)
				{
					PABCSystem.PABCSystem.Write("              ▐▌▐▌▐▌  ");
				}
				if (ii % 57 == 40)
				{
					PABCSystem.PABCSystem.Write("               █ █ █  ");
				}
				if (ii % 57 == 41)
				{
					PABCSystem.PABCSystem.Write("               ▐▌▐▌▐▌ ");
				}
				if (ii % 57 == 42)
				{
					PABCSystem.PABCSystem.Write("                █ █ █ ");
				}
				if (ii % 57 == 43)
				{
					PABCSystem.PABCSystem.Write("                ▐▌▐▌▐▌");
				}
				if (ii % 57 == 44)
				{
					PABCSystem.PABCSystem.Write("                 █ █ █");
				}
				if (ii % 57 == 45)
				{
					PABCSystem.PABCSystem.Write("                 ▐▌▐▌▐");
				}
				if (ii % 57 == 46)
				{
					PABCSystem.PABCSystem.Write("                  █ █ ");
				}
				if (ii % 57 == 47)
				{
					PABCSystem.PABCSystem.Write("                  ▐▌▐▌");
				}
				if (ii % 57 == 48)
				{
					PABCSystem.PABCSystem.Write("                   █ █");
				}
				if (ii % 57 == 49)
				{
					PABCSystem.PABCSystem.Write("                   ▐▌▐");
				}
				if (ii % 57 == 50)
				{
					PABCSystem.PABCSystem.Write("                    █ ");
				}
				if (ii % 57 == 51)
				{
					PABCSystem.PABCSystem.Write("                    ▐▌");
				}
				if (ii % 57 == 52)
				{
					PABCSystem.PABCSystem.Write("                     █");
				}
				if (ii % 57 == 53)
				{
					PABCSystem.PABCSystem.Write("                     ▐");
				}
				if (ii % 57 == 54)
				{
					PABCSystem.PABCSystem.Write("                      ");
				}
				if (ii % 57 == 55)
				{
					PABCSystem.PABCSystem.Write("                      ");
				}
				if (ii % 57 == 56)
				{
					PABCSystem.PABCSystem.Write("                      ");
				}
				// The closing bar is switched back to dark gray after the blue fill.
				CRT.CRT.TextColor(CRT.CRT.DarkGray);
				PABCSystem.PABCSystem.Write('|');
				CRT.CRT.Delay(30);
			}
			CRT.CRT.Delay(700);
			CRT.CRT.ClrScr();
			CRT.CRT.Delay(1200);
			// ClrScr after setting LightBlue fills the screen with that colour. The rows of spaces
			// written next on a Blue background paint the top band, because spaces show only their
			// background.
			CRT.CRT.TextBackground(CRT.CRT.LightBlue);
			CRT.CRT.ClrScr();
			CRT.CRT.GotoXY(1, 1);
			CRT.CRT.TextBackground(CRT.CRT.Blue);
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄▄");
			// Jumps to row 35 to draw the lower edge and then the bottom band.
			CRT.CRT.GotoXY(1, 35);
			PABCSystem.PABCSystem.Write("▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                      ");
			PABCSystem.PABCSystem.Write("                                                                                                                     ");
			CRT.CRT.Delay(2000);
			CRT.CRT.GotoXY(52, 21);
			CRT.CRT.TextBackground(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("Приветствие");
			CRT.CRT.TextBackground(CRT.CRT.Black);
			// Random(6000) + 1000 gives a pause of 1000..6999 ms on the desktop before the beeps
			// and the switch to bsod.
			k = PABCSystem.PABCSystem.Random(6000) + 1000;
			CRT.CRT.Delay(k);
			System.Console.Beep(120, 70);
			System.Console.Beep(240, 70);
			System.Console.Beep(920, 80);
			System.Console.Beep(240, 70);
			CRT.CRT.Delay(30);
			bsod();
		}
		/// <summary>
		/// Runs a four-frame text spinner on one line for k = 3..22 frames of 180 ms each, then
		/// calls windows. ii starts at 1 and the loop stops when it equals k; for k = 3 the frames
		/// shown by ii % 4 are "/", "-" and "\". The leading writeln moves off the line the caller
		/// left the cursor on.
		/// </summary>
		public static void screen_2()
		{
			PABCSystem.PABCSystem.writeln();
			int ii = 0;
			int k = PABCSystem.PABCSystem.Random(20) + 3;
			do
			{
				CRT.CRT.ClearLine();
				++ii;
				PABCSystem.PABCSystem.Write("  Booting Windows XP");
				if (ii % 4 == 0)
				{
					PABCSystem.PABCSystem.Write(" |");
				}
				if (ii % 4 == 1)
				{
					PABCSystem.PABCSystem.Write(" /");
				}
				if (ii % 4 == 2)
				{
					PABCSystem.PABCSystem.Write(" -");
				}
				if (ii % 4 == 3)
				{
					PABCSystem.PABCSystem.Write(" \\");
				}
				CRT.CRT.Delay(180);
			} 
			while (ii != k);
			windows();
		}
		/// <summary>
		/// Draws the start-up screen with a random date, identifier, processor and disk, then runs
		/// mem_test and detect_sec_slave. It then waits in a key-polling loop. A pair whose second
		/// character has code 46 sets y to 0 and ends the loop. Code 112 runs the screen_2 chain,
		/// whose bsod resets y to 0, so the loop ends once that chain returns; the screen is then
		/// cleared.
		/// </summary>
		public static void power_on_screen()
		{
			// ii is not a counter here; it is the value that KeyPressed is compared with in the
			// final loop.
			bool ii = true;
			CRT.CRT.TextBackground(CRT.CRT.Black);
			CRT.CRT.ClrScr();
			CRT.CRT.Delay(2000);
			System.Console.Beep(2500, 360);
			// The prompt and the date line go to rows 39 and 40 first, then the cursor returns to
			// the top to draw the header.
			CRT.CRT.GotoXY(1, 39);
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write("  Press ");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("F1");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write(" to continue, ");
			CRT.CRT.TextColor(CRT.CRT.White);
			PABCSystem.PABCSystem.Write("DEL");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.writeln(" to enter SETUP");
			PABCSystem.PABCSystem.Randomize();
			y = PABCSystem.PABCSystem.Random(7) + 1990;
			p_y = y + PABCSystem.PABCSystem.Random(20);
			p_m = PABCSystem.PABCSystem.Random(12) + 1;
			// Random(29) can return 0, so the day may print as "00". The padding below turns p_d =
			// 7 into "07/" and leaves p_d = 15 as "15/".
			p_d = PABCSystem.PABCSystem.Random(29);
			if (p_d > 9)
			{
				PABCSystem.PABCSystem.Write("  ", p_d, '/');
			}
			else
			{
				PABCSystem.PABCSystem.Write("  0", p_d, '/');
			}
			if (p_m > 9)
			{
				PABCSystem.PABCSystem.Write(p_m, '/', p_y);
			}
			else
			{
				PABCSystem.PABCSystem.Write('0', p_m, '/', p_y);
			}
			n_b = 1000 + PABCSystem.PABCSystem.Random(9000);
			PABCSystem.PABCSystem.Write('-', n_b, "-686A-6A4LMTA9C-4A");
			CRT.CRT.GotoXY(1, 1);
			PABCSystem.PABCSystem.writeln();
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("    (█)");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write(" Award Medallion BIOS v0.3, An Energy Star Ally");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("                                           __┌-------┐__");
			CRT.CRT.TextColor(CRT.CRT.LightBlue);
			PABCSystem.PABCSystem.Write("   ■█▀▌");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Randomize();
			PABCSystem.PABCSystem.Write(" Copyright (C) 1984-", y, ", Award Software, Inc.");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("                                        _┌-┘             └-┐_");
			PABCSystem.PABCSystem.writeln("                                                                                           ┌┘┌-┐┌┐[]┌~~[]\\/ __/\\__└┐");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write("  ANUS CISI-M ACPI BIOS Reision 1007");
			CRT.CRT.TextColor(CRT.CRT.Yellow);
			PABCSystem.PABCSystem.writeln("                                                       └-┼-┘||└-┘ --┘/  \\    /");
			PABCSystem.PABCSystem.writeln("                                                                                             └--┘           /_/\\_\\");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			// y is now reused as a 0..6 index, and exactly one of the seven label tests matches
			// it.
			cpu_mhz = PABCSystem.PABCSystem.Random(325) * 8 + 1000;
			y = PABCSystem.PABCSystem.Random(7);
			if (y == 0)
				cpu_name = "Core(TM) i3 ";
			if (y == 1)
				cpu_name = "Core(TM) i5 ";
			if (y == 2)
				cpu_name = "Core(TM) i7 ";
			if (y == 3)
				cpu_name = "Celeron(TM) ";
			if (y == 4)
				cpu_name = "Pentium(TM) 1 ";
			if (y == 5)
				cpu_name = "Pentium(TM) 2 ";
			if (y == 6)
				cpu_name = "Pentium(TM) 3 ";
			PABCSystem.PABCSystem.Write("  Intel(R) ", cpu_name, cpu_mhz, " MHz Processor");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			// Labels for y = 0..3 are 12 characters and those for 4..6 are 14. The two spaces keep
			// the green banner that follows in the same column.
			if (y < 4)
				PABCSystem.PABCSystem.Write("  ");
			PABCSystem.PABCSystem.writeln("                                               __________________________");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			PABCSystem.PABCSystem.Write("  RDRAM Clock : 440 MHz");
			CRT.CRT.TextColor(CRT.CRT.LightGreen);
			PABCSystem.PABCSystem.writeln("                                                                   EPA  POLLUTION  PREVENTIER");
			CRT.CRT.TextColor(CRT.CRT.LightGray);
			System.Console.Beep(2500, 360);
			System.Console.Beep(2500, 960);
			mem_test();
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln();
			CRT.CRT.Delay(300);
			PABCSystem.PABCSystem.writeln("  Award Plug and Play BIOS Extension v1.0A");
			CRT.CRT.Delay(600);
			PABCSystem.PABCSystem.writeln("  Initilize Plug and Play Cards...");
			PABCSystem.PABCSystem.writeln("  PNP Init Completed");
			CRT.CRT.Delay(2800);
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  Trend ChipAwayVirus(R) On Guand");
			PABCSystem.PABCSystem.writeln();
			CRT.CRT.Delay(200);
			// y now picks the primary-master text. The values 0 and 1 give named drives and 2..4
			// give "None", so "None" appears three times in five.
			y = PABCSystem.PABCSystem.Random(5);
			if (y == 0)
				PABCSystem.PABCSystem.writeln("  Detecting Primary Master  ... QUANTUM FIREBALLlct20 20");
			else
				if (y == 1)
				PABCSystem.PABCSystem.writeln("  Detecting Primary Master  ... IBM-DTLA-307015 TX20A50C");
			else PABCSystem.PABCSystem.writeln("  Detecting Primary Master  ... None");
			CRT.CRT.Delay(200);
			PABCSystem.PABCSystem.writeln("  Detecting Primary Slave   ... None");
			CRT.CRT.Delay(200);
			PABCSystem.PABCSystem.writeln("  Detecting Secondary Master... None");
			CRT.CRT.Delay(200);
			// detect_sec_slave blocks for up to about 11 seconds unless its skip key arrives.
			detect_sec_slave();
			System.Console.Beep(2100, 360);
			PABCSystem.PABCSystem.writeln();
			PABCSystem.PABCSystem.writeln("  Floppy disk(s) fail (40)");
			// y = 0..39 becomes the loop condition. With 0, the do-while body still runs once, so
			// in one case out of 40 the loop ends after a single poll unless a key is already
			// waiting.
			y = PABCSystem.PABCSystem.Random(40);
			// The loop polls KeyPressed with no delay until y becomes 0. key_2_n keeps its last
			// value between passes.
			do
			{
				if (CRT.CRT.KeyPressed() == ii)
				{
					key_2 = PABCSystem.PABCSystem.ClipShortString(Convert.ToString(CRT.CRT.ReadKey()), 2);
					key_2 = PABCSystem.PABCSystem.ClipShortString(key_2 + Convert.ToString(CRT.CRT.ReadKey()), 2);
					key_2_n = Convert.ToString((int)PABCSystem.PABCSystem.GetCharInShortString(key_2, 2, 2));
				}
				if (key_2_n == "46")
					y = 0;
				// screen_2 runs the whole splash, desktop and bsod chain before returning. bsod
				// leaves y at 0, so the loop exits at its next test.
				if (key_2_n == "112")
					screen_2();
			} 
			while (y != 0);
			CRT.CRT.ClrScr();
		}
		/// <summary>
		/// Entry point. The guard runs the runtime setup only once, adding the locale entries
		/// before the module initialisers run, and CRT is initialised before any screen call.
		/// __Init__ then resets the string fields, and power_on_screen starts the whole sequence.
		/// </summary>
		public static void Main()
		{
			if (!_Initialized)
			{
				_Initialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
				PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
				__RunMode_implementation______.__RunMode_implementation______.__InitModule__();
				CRT_implementation______.CRT_implementation______.__InitModule__();
			}
			__Init__();
			power_on_screen();
		}
		/// <summary>
		/// Resets only the three string fields to empty. The shared y and the numeric fields keep
		/// their values from any earlier run until power_on_screen reassigns them.
		/// </summary>
		public static void __Init__()
		{
			cpu_name = "";
			key_2_n = "";
			key_2 = "";
		}
	}

}

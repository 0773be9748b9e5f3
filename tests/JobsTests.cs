/*
 * Each test feeds keystrokes as text through Console.SetIn, runs one program entry point, and
 * captures all output through Console.SetOut. It then checks the captured screen text for phrases
 * that must and must not appear. With redirected streams, the CRT stub reads keys as plain
 * characters, so a NUL followed by a letter forms one two-character key code.
 */
using System;
using System.IO;
using Xunit;

namespace pcboot_tests
{

	// One class: the jobs share the process's Console, so they run one after another.
	public class JobsTests
	{
		/// <summary>
		/// Console is not restored after the job, so each test depends on Run replacing both
		/// streams again.
		/// </summary>
		public static string Run(string keys, Action job)
		{
			StringWriter output = new StringWriter();
			Console.SetIn(new StringReader(keys));
			Console.SetOut(output);
			job();
			return output.ToString();
		}
		[Fact]
		public void PowerOnScreenWithF4AndDel()
		{
			string s = Run("\0s\0.", pc_boot.pc_boot.Main);
			Assert.Contains("Award Medallion BIOS v0.3", s);
			Assert.Contains("Copyright (C) 1984-", s);
			Assert.Contains("RDRAM Clock : 440 MHz", s);
			Assert.Contains("Memory Test : ", s);
			Assert.Contains("Detecting Secondary Slave ... Skiped", s);
			Assert.Contains("Floppy disk(s) fail (40)", s);
			Assert.DoesNotContain("Booting Windows XP", s);
		}
		[Fact]
		public void DetectionNotSkippedByAnotherKey()
		{
			// A NUL-prefixed key other than the one that skips detection must leave detection
			// running to its "None" result.
			string s = Run("\0r", pc_boot.pc_boot.detect_sec_slave);
			Assert.Contains("Detecting Secondary Slave ... None", s);
			Assert.DoesNotContain("Skiped", s);
		}
		[Fact]
		public void F1BootsWindowsAndF1EndsTheBlueScreen()
		{
			string s = Run("\0s\0p\0p", pc_boot.pc_boot.Main);
			Assert.Contains("Booting Windows XP", s);
			Assert.Contains("PROFESSIONAL", s);
			Assert.Contains("Приветствие", s);
			Assert.Contains("PAGE_FAULT_IN_NONPAGED_AREA", s);
			Assert.Contains("after 15 seconds", s);
			// The absence of 14 shows that the second F1 ended the countdown before its first
			// tick.
			Assert.DoesNotContain("after 14 seconds", s);
		}
		[Fact]
		public void BlueScreenRespectsDoubleFAndCountsDown()
		{
			// The two plain 'f' characters have no NUL prefix, and the countdown is expected to
			// run all the way to 0.
			string s = Run("ff", pc_boot.pc_boot.bsod);
			Assert.Contains(" (∙_∙)> ", s);
			Assert.Contains("after 0 seconds", s);
		}
	}

}

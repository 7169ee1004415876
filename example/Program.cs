// Plays the host program's part: opens the I-8024W plug-in for the slot given on the command
// line (1 when none is given).
using System;

namespace LANNOTRA
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			CIO io = new CIO();
			io.module.ID = "8024W";
			io.slotLocate = args.Length > 0 ? Int16.Parse(args[0]) : (short)1;
			new I8024W().Execute(io, false);
		}
	}
}

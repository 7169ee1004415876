// Stand-in for the I-8024W card's driver (pac8024WNet.dll), which drives the device and runs
// only on the controller. It holds one card in each of slots 0-7, gives each channel its own
// calibration, and prints what an output call would send to the card.
using System;

namespace pac8024WNet
{
	public static class pac8024W
	{
		/// <summary>0 where a card sits, -1 for any other slot.</summary>
		public static int Init(short slot)
		{
			return slot >= 0 && slot <= 7 ? 0 : -1;
		}

		public static short LibVersion()
		{
			return 0x105;
		}

		public static short FirmwareVersion(short slot)
		{
			return 0x201;
		}

		public static void Voltage_Gain(short slot, short ch, ref int gain, ref int offset)
		{
			gain = 32000 + ch;
			offset = 10 + ch;
		}

		public static void Current_Gain(short slot, short ch, ref int gain, ref int offset)
		{
			gain = 31000 + ch;
			offset = 20 + ch;
		}

		public static void VoltageOut(short slot, short ch, float value)
		{
			Console.WriteLine("Slot {0} CH {1} Voltage {2} V", slot, ch, value);
		}

		public static void CurrentOut(short slot, short ch, float value)
		{
			Console.WriteLine("Slot {0} CH {1} Current {2} mA", slot, ch, value);
		}
	}
}

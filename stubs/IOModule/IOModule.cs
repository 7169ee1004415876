// Stand-in for the host program's API (IOModule.dll), which ships with the controller's I/O
// utility: only what the plug-in calls. Events are written to standard output.
using System;

namespace IOModule
{
	public interface IPlugin
	{
		void Execute(LANNOTRA.CIO io, bool ifOffline);
	}
}

namespace LANNOTRA
{
	public class CModule
	{
		/// <summary>The module's name, such as "8024W".</summary>
		public string ID;
	}

	/// <summary>The card the host asks a plug-in to open, and the slot it sits in.</summary>
	public class CIO
	{
		public CModule module = new CModule();
		public short slotLocate;
	}

	public static class EventCenter
	{
		public static void Raise(string title, string message)
		{
			Console.WriteLine("Event: " + title + ": " + message);
		}

		public static void ActivatedEvent(string id, IntPtr handle)
		{
			Console.WriteLine("Activated: " + id + " window " + handle);
		}
	}

	public static class Platform
	{
		/// <summary>The running program's folder, without a trailing separator.</summary>
		public static string GetAppPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
		}
	}
}

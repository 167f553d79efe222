// Stand-in for the ASCOM Library: only what Program calls.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ASCOM.Common { public enum DeviceTypes { Telescope } }
namespace ASCOM.Common.Interfaces { public enum LogLevel { Information } }

namespace ASCOM.Tools
{
	public class TraceLogger
	{
		readonly string file;
		readonly int identifierWidth;

		public TraceLogger(string logFileType, bool enabled, int identifierWidth, Common.Interfaces.LogLevel level)
		{
			if (enabled) file = $"ASCOM.{logFileType}.{DateTime.Now:yyyyMMdd.HHmmss.fff}.txt";
			this.identifierWidth = identifierWidth;
		}

		public void LogMessage(string identifier, string message)
		{
			if (file != null) File.AppendAllText(file, $"{DateTime.Now:HH:mm:ss.fff} {identifier.PadRight(identifierWidth)} {message}\n");
		}
	}
}

namespace ASCOM.Com
{
	public class ChooserSA : IDisposable
	{
		public ChooserSA(Tools.TraceLogger logger) { }

		public Common.DeviceTypes DeviceType { get; set; }

		/// <summary>
		/// Prints matching ProgIds and reads the choice from the console, where empty input returns
		/// progId; the ASCOM chooser shows a dialog instead.
		/// </summary>
		public string Choose(string progId)
		{
			foreach (var type in typeof(ChooserSA).Assembly.GetTypes())
				if (type.GetCustomAttribute<ProgIdAttribute>()?.Value is string id && id.EndsWith("." + DeviceType)) Console.WriteLine(id);
			var line = Console.ReadLine();
			return string.IsNullOrEmpty(line) ? progId : line;
		}

		public void Dispose() { }
	}
}

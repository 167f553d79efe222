/*
 * Lets the user pick a telescope driver in the ASCOM chooser, creates it from the chosen ProgId
 * through COM and connects it. It then logs the PC's UTC time and ten driver UTCDate readings one
 * second apart. The finally block disconnects and releases the driver even if a reading throws,
 * and any exception is logged rather than rethrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using ASCOM.Com;
using ASCOM.Common;
using ASCOM.Tools;

namespace UtcTester10
{
	class Program
	{
		static TraceLogger logger;

		static void Main(string[] args)
		{
			try {
				logger = new TraceLogger("UtcTester10", true, 25, ASCOM.Common.Interfaces.LogLevel.Information);
				Log($"Starting UtcTester");

				using (var chooser = new ChooserSA(null)) {
					chooser.DeviceType = DeviceTypes.Telescope;
					var progId = chooser.Choose("");
					Log($"Testing ProgId: {progId}");

					var comType = Type.GetTypeFromProgID(progId);
					if (comType == null) throw new Exception($"Failed to get type from ProgId: {progId}");

					Log($"Got type: {comType.Name}, creating instance...");

					dynamic device = Activator.CreateInstance(comType);
					Log($"Driver created OK");
					if (device == null) throw new Exception($"Failed to create driver instance");

					device.Connected = true;
					try {
						Log($"Driver connected OK");

						Log($"PC UTC time: {DateTime.UtcNow:yyyy-MM-dd:HH:mm:ss.fff}");

						for (int i = 0; i < 10; i++) {
							// UTCDate is read twice per pass, so the millisecond-formatted value
							// and the default-formatted one can differ.
							DateTime utc = device.UTCDate;
							Log(string.Format("Telescope UTC is {0:yyyy-MM-dd HH:mm:ss.fff}, {1}", utc, device.UTCDate));

							Thread.Sleep(1000);
						}
					} finally {
						Log($"Disconnecting driver");
						device.Connected = false;

						Log($"Releasing driver");
						Marshal.ReleaseComObject(device);
					}

					Log($"Press any key to exit");
					Console.ReadKey();
				}
			}
			catch (Exception ex) {
				Log($"Exception: {ex.Message}\r\n{ex}");
			}
		}

		private static void Log(string message)
		{
			Console.WriteLine(message);
			// If the TraceLogger constructor threw, logger is still null, so the exception
			// handler's message still reaches the console.
			logger?.LogMessage("UtcTester", message);
		}
	}
}

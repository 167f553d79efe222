// Stand-in for a telescope driver: its clock is the machine's own.
using System;
using System.Runtime.InteropServices;

namespace UtcTester10
{
	[ProgId("Stub.Telescope")]
	public class Telescope
	{
		public bool Connected { get; set; }
		public DateTime UTCDate => DateTime.UtcNow;
	}
}

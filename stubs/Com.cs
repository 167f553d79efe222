// Stand-in for COM, which this machine lacks: a ProgId names a class of this program.
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UtcTester10
{
	static class Type
	{
		public static System.Type GetTypeFromProgID(string progId) =>
			typeof(Type).Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
	}

	static class Marshal
	{
		public static int ReleaseComObject(object o) => 0;
	}
}

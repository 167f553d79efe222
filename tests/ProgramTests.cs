using System;
using System.IO;
using Xunit;

public class ProgramTests
{
	static string Run(string answer)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(answer + "\n"));
		typeof(ASCOM.Tools.TraceLogger).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		return output.ToString();
	}

	[Fact]
	public void UnknownProgIdIsLogged() =>
		Assert.Contains("Failed to get type from ProgId: No.Such.Telescope", Run("No.Such.Telescope"));
}

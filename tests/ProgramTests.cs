/*
 * Runs the program's entry point with a redirected console, answers its chooser prompt with a
 * ProgId, and checks the printed output.
 */
using System;
using System.IO;
using Xunit;

public class ProgramTests
{
	static string Run(string answer)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		// The newline ends the line that the stub chooser reads as its chosen ProgId.
		Console.SetIn(new StringReader(answer + "\n"));
		typeof(ASCOM.Tools.TraceLogger).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		return output.ToString();
	}

	[Fact]
	public void UnknownProgIdIsLogged() =>
		Assert.Contains("Failed to get type from ProgId: No.Such.Telescope", Run("No.Such.Telescope"));

	[Fact]
	public void StubTelescopeGivesTenReadingsThenRelease() =>
		Assert.Matches(@"Driver connected OK\s+PC UTC time: .*\s+(Telescope UTC is .*\s+){10}Disconnecting driver\s+Releasing driver", Run("Stub.Telescope"));
}

using System.Configuration;
using System.IO;
using Xunit;

public class MyDebugTests
{
	[Fact]
	public void WriteAppendsLinesToConfiguredFile()
	{
		File.Delete("debug.txt");
		MyDebug.Write("first");
		MyDebug.Write("second");
		Assert.Equal(new[] { "first", "second" }, File.ReadAllLines("debug.txt"));
		// With no mySection in the settings, logging stays off (the build copies the settings anew).
		File.WriteAllText("testhost.dll.config", "<configuration/>");
		ConfigurationManager.RefreshSection("mySection");
		MyDebug.Write("third");
		Assert.Equal(2, File.ReadAllLines("debug.txt").Length);
	}
}

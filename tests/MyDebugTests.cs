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
	}
}

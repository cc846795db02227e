/*
 * Runs the built program as a dotnet process in a fresh temp install folder and checks what it
 * prints. Run lays out the program, its library, empty marker files, userinfo.txt and a document,
 * then returns all standard output, and each fact varies only those files.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
	// Lays out an install folder as a user would, with no digit in its path, and runs the program there.
	static string Run(string folder, string userinfo, params string[] extraFiles)
	{
		string install = Path.Combine(Path.GetTempPath(), folder);
		// Clearing a leftover folder first keeps files from an earlier run out of what the program
		// finds.
		if (Directory.Exists(install)) Directory.Delete(install, true);
		Directory.CreateDirectory(Path.Combine(install, "Program"));
		Directory.CreateDirectory(Path.Combine(install, "Documents"));
		foreach (string file in new[] { "debug.dll", "debug.runtimeconfig.json", "SmallBasicLibrary.dll" })
			File.Copy(Path.Combine(System.AppContext.BaseDirectory, file), Path.Combine(install, file));
		foreach (string file in extraFiles) File.WriteAllText(Path.Combine(install, file), "");
		File.WriteAllText(Path.Combine(install, "Program", "userinfo.txt"), userinfo);
		File.WriteAllText(Path.Combine(install, "Documents", "sbdoc.txt"), "my document");
		// Input is redirected so that the stub's PauseIfVisible skips its key wait and the process
		// ends unattended.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(install, "debug.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process process = Process.Start(start);
		// Reading all output before WaitForExit keeps a full output pipe from stalling the child.
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	[Fact]
	public void ShowsAccountDocumentAndVersion()
	{
		string output = Run("backend-install-complete", "alice\nsecret\n", "main.exe", "Program/colour.txt", "Program/a.txt");
		Assert.Contains("`alice`\n`secret`", output);
		Assert.Contains("`my document`", output);
		Assert.Contains("v2.1term build1312025p2sb", output);
	}

	[Fact]
	public void PartialInstallEndsAsIncomplete()
	{
		string output = Run("backend-install-incomplete", "", "extra.txt");
		Assert.Contains("No active account", output);
		Assert.Contains("ShellOS SB TERM INCOMPLETE INSTALL", output);
		Assert.Contains("Error: The ShellOS SB Install is incomplete", output);
		Assert.DoesNotContain("v2.1term", output);
	}
}

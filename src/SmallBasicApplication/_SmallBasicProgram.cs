/*
 * Runs a Small Basic console startup. It reads an account name and password from a user info file
 * under the program directory, echoes them and a document's text between backticks (or a notice
 * when the file is empty), and lists the top-level, Bin and Program folders. Then it colours and
 * clears the window. If the install check fails it ends the program; otherwise it prints a version
 * line and pauses. All state lives in static Primitive fields set once in _Main, between
 * BeginProgram and EndProgram.
 */
using Microsoft.SmallBasic.Library;
namespace SmallBasicApplication
{
#pragma warning disable 162
#pragma warning disable 649
#pragma warning disable 1591
#pragma warning disable 0108
	sealed class _SmallBasicProgram
	{
		static Primitive version;
		static Primitive accstat;
		static Primitive dir;
		static Primitive userinfo;
		static Primitive usern;
		static Primitive passw;
		static Primitive verify;
		static Primitive files;
		static Primitive folders;
		static Primitive binfiles;
		static Primitive programfiles;
		internal static void _Main()
		{
			Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
			// version is the decimal 2.1, so it concatenates as text, giving for example
			// "v2.1term".
			version = 2.1M;
			Microsoft.SmallBasic.Library.TextWindow.Title = "ShellOS SB v" + version + " Debug";
			accstat = 0;
			dir = Microsoft.SmallBasic.Library.Program.Directory;
			userinfo = dir + "\\Program\\userinfo.txt";
			// ReadLine counts from 1, so the first line of the file is the user name and the
			// second the password.
			usern = Microsoft.SmallBasic.Library.File.ReadLine(userinfo, 1);
			passw = Microsoft.SmallBasic.Library.File.ReadLine(userinfo, 2);
			// Builds a Small Basic array string keyed 1 to 3. It only reaches files, which the
			// directory listing below replaces.
			verify = "1=" + dir + "debug.exe;2=" + dir + "main.exe;3=" + dir + "SmallBasicLibrary.dll;";
			files = verify;
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(dir);
			Microsoft.SmallBasic.Library.TextWindow.WriteLine(Microsoft.SmallBasic.Library.File.GetTemporaryFilePath());
			// An empty file reads as empty text, so the account lines print only when the file has
			// content.
			if (Microsoft.SmallBasic.Library.File.ReadContents(userinfo) == "")
			{
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("No active account");
			}
			else
			{
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("`" + usern + "`");
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("`" + passw + "`");
			}
			if (Microsoft.SmallBasic.Library.File.ReadContents(dir + "\\Documents\\sbdoc.txt") == "")
			{
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("No active doc");
			}
			else
			{
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("`" + Microsoft.SmallBasic.Library.File.ReadContents(dir + "\\Documents\\sbdoc.txt") + "`");
			}
			// This replaces the verify string held in files, so the check below sees only the
			// directory listing.
			files = Microsoft.SmallBasic.Library.File.GetFiles(dir);
			folders = Microsoft.SmallBasic.Library.File.GetDirectories(dir);
			binfiles = Microsoft.SmallBasic.Library.File.GetFiles(dir + "\\Bin");
			programfiles = Microsoft.SmallBasic.Library.File.GetFiles(dir + "\\Program");
			Microsoft.SmallBasic.Library.TextWindow.BackgroundColor = Microsoft.SmallBasic.Library.File.ReadLine(dir + "\\Program\\colour.txt", 2);
			Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = Microsoft.SmallBasic.Library.File.ReadLine(dir + "\\Program\\colour.txt", 1);
			Microsoft.SmallBasic.Library.TextWindow.Clear();
			// && binds tighter than ||, so this reads as files lacking "4", or else all three of folders
			// lacking "4", binfiles lacking "6" and programfiles lacking "3". The checks run on the text
			// form of each file or folder list.
			if (!Microsoft.SmallBasic.Library.Text.IsSubText(files, "4") || (!Microsoft.SmallBasic.Library.Text.IsSubText(folders, "4") && !Microsoft.SmallBasic.Library.Text.IsSubText(binfiles, "6")) && !Microsoft.SmallBasic.Library.Text.IsSubText(programfiles, "3"))
			{
				Microsoft.SmallBasic.Library.TextWindow.WriteLine("ShellOS SB TERM INCOMPLETE INSTALL");
				Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
				Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("The ShellOS SB Install is incomplete, reinstall from https://shellos-downloads.example/", "Error");
				// Program.End stops the program here, so the version line below runs only when the
				// check passes.
				Microsoft.SmallBasic.Library.Program.End();
				Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
			}
			Microsoft.SmallBasic.Library.TextWindow.WriteLine("v" + version + "term" + " build1312025p2sb");
			Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
			Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
		}
		
	}


#pragma warning restore 162
#pragma warning restore 649
#pragma warning restore 1591
#pragma warning restore 0108
}

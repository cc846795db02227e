// Stand-in for the Small Basic runtime library (SmallBasicLibrary.dll), which no registry here
// serves: only the members that src/SmallBasicApplication/_SmallBasicProgram.cs calls, on the
// console, with no graphics window.
using System;
using System.Globalization;
using System.Text;
using IO = System.IO;

namespace Microsoft.SmallBasic.Library
{
#pragma warning disable 660, 661
	public struct Primitive
	{
		readonly string text;
		Primitive(string text) { this.text = text; }
		public static implicit operator Primitive(string value) => new Primitive(value);
		public static implicit operator Primitive(int value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));
		public static implicit operator Primitive(decimal value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));
		public static Primitive operator +(Primitive left, Primitive right) => new Primitive(left.ToString() + right.ToString());
		public static bool operator ==(Primitive left, Primitive right) => left.ToString() == right.ToString();
		public static bool operator !=(Primitive left, Primitive right) => !(left == right);
		public override string ToString() => text ?? "";
	}
#pragma warning restore 660, 661

	public static class Program
	{
		public static Primitive Directory => AppContext.BaseDirectory.TrimEnd(IO.Path.DirectorySeparatorChar);
		public static void End() => Environment.Exit(0);
	}

	public static class File
	{
		static string Local(Primitive path) => path.ToString().Replace('\\', IO.Path.DirectorySeparatorChar);

		public static Primitive ReadContents(Primitive filePath) =>
			IO.File.Exists(Local(filePath)) ? IO.File.ReadAllText(Local(filePath)) : "";

		public static Primitive ReadLine(Primitive filePath, Primitive lineNumber)
		{
			string[] lines = IO.File.Exists(Local(filePath)) ? IO.File.ReadAllLines(Local(filePath)) : new string[0];
			int n = int.Parse(lineNumber.ToString(), CultureInfo.InvariantCulture);
			return n >= 1 && n <= lines.Length ? lines[n - 1] : "";
		}

		public static Primitive GetTemporaryFilePath() => IO.Path.GetTempFileName();

		public static Primitive GetFiles(Primitive directoryPath) =>
			IO.Directory.Exists(Local(directoryPath)) ? ArrayText(IO.Directory.GetFiles(Local(directoryPath))) : "";

		public static Primitive GetDirectories(Primitive directoryPath) =>
			IO.Directory.Exists(Local(directoryPath)) ? ArrayText(IO.Directory.GetDirectories(Local(directoryPath))) : "";

		static Primitive ArrayText(string[] items)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < items.Length; i++) text.Append(i + 1).Append('=').Append(items[i]).Append(';');
			return text.ToString();
		}
	}

	public static class Text
	{
		public static bool IsSubText(Primitive text, Primitive subText) => text.ToString().Contains(subText.ToString());
	}

	public static class TextWindow
	{
		public static Primitive Title { set { Console.Title = value.ToString(); } }

		public static Primitive ForegroundColor { set { if (TryColour(value, out ConsoleColor colour)) Console.ForegroundColor = colour; } }

		public static Primitive BackgroundColor { set { if (TryColour(value, out ConsoleColor colour)) Console.BackgroundColor = colour; } }

		static bool TryColour(Primitive name, out ConsoleColor colour) =>
			Enum.TryParse(name.ToString(), true, out colour) && Enum.IsDefined(colour);

		public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

		public static void Clear() => Console.Clear();

		public static void PauseIfVisible()
		{
			// Waits for a key whenever input is not redirected, whereas Small Basic pauses only
			// while its text window is open.
			if (!Console.IsInputRedirected) Console.ReadKey(true);
		}
	}

	public static class GraphicsWindow
	{
		/// <summary>
		/// Does nothing in this stub, whereas Small Basic hides its graphics window.
		/// </summary>
		public static void Hide() { }

		/// <summary>
		/// Prints "title: text" as one console line, whereas Small Basic shows the message in a
		/// dialog box.
		/// </summary>
		public static void ShowMessage(Primitive text, Primitive title) => Console.WriteLine(title + ": " + text);
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		public static void BeginProgram() { }
		public static void EndProgram() { }
	}
}

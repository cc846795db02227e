/*
 * Starts the program by handing control to _SmallBasicProgram._Main.
 */
namespace SmallBasicApplication
{
	static class EntryPoint
	{
		static void Main()
		{
			_SmallBasicProgram._Main();
		}
	}
}

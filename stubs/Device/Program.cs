// Stand-in for the phone (no Android device here): `dotnet run --project stubs/Device -- [ActivityClassName]`
// starts the app's launcher activity, then reads commands one a line from stdin and prints the screen after each.
using System;

namespace Device
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var phone = new Phone();
			Console.WriteLine(phone.Start(args.Length > 0 ? args[0] : "SplashNewsActivity"));
			for (string line; (line = Console.ReadLine()) != null;)
			{
				if (line.Trim() == "") continue;
				if (line.Trim() == "quit") break;
				if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
				Console.WriteLine(phone.Do(line));
			}
		}
	}
}

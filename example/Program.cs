/*
 * Takes a connection string and a function name from the command line and passes the remaining
 * arguments to the matching Res call. It prints the returned text. An unknown function name prints
 * the library's error response instead.
 */
using System;
using ResDll;

namespace Example
{
	/// <summary>
	/// Volá knihovnu jako její hostitel: Example.exe připojení funkce argumenty...
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string connection = args[0];
			string odpoved;
			switch (args[1])
			{
				case "NajdiSubjekt":
					odpoved = Res.NajdiSubjekt(connection, args[2]);
					break;
				case "SubjektInfo":
					odpoved = Res.SubjektInfo(connection, args[2]);
					break;
				case "ProvozovnaInfo":
					odpoved = Res.ProvozovnaInfo(connection, args[2], args[3]);
					break;
				case "ZarizeniInfo":
					odpoved = Res.ZarizeniInfo(connection, args[2], args[3]);
					break;
				default:
					odpoved = Res.VratChybu($"funkce: {args[1]}", "Neznámá funkce.");
					break;
			}
			Console.WriteLine(odpoved);
		}
	}
}

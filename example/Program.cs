using System;
namespace CSKSetup
{
	/// <summary>
	/// Prints the SQL Servers that DataBaseServers finds, one a line
	/// </summary>
	class Program
	{
		static void Main()
		{
			foreach (object name in DataBaseServers.GetDBServers())
			{
				Console.WriteLine(name);
			}
		}
	}
}

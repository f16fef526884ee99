// Stand-in for SQL-DMO, SQL Server's Windows COM library, which cannot be had here.
using System;
using Microsoft.Win32;
namespace SQLDMO
{
	/// <summary>
	/// A list of names, 1-based as SQL-DMO's lists are
	/// </summary>
	public class NameList
	{
		private string[] names;

		public NameList(string[] names)
		{
			this.names = names == null ? new string[0] : names;
		}

		public int Count
		{
			get { return names.Length; }
		}

		public string Item(int index)
		{
			return names[index - 1];
		}
	}

	/// <summary>
	/// Finds no network here: lists the servers named in SQLDMO_SERVERS, separated by ';'
	/// </summary>
	public class Application
	{
		public NameList ListAvailableSQLServers()
		{
			return new NameList((Environment.GetEnvironmentVariable("SQLDMO_SERVERS") ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		}
	}

	/// <summary>
	/// Lists the SQL Server instances that the registry records as installed on this machine
	/// </summary>
	public class SQLServer2
	{
		public NameList ListInstalledInstances()
		{
			return new NameList(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server", "InstalledInstances", null) as string[]);
		}
	}
}

using System;
using Microsoft.Win32;
using Xunit;
namespace CSKSetup.Tests
{
	/// <summary>
	/// GetDBServers() through the SQL-DMO stand-in
	/// </summary>
	public class DataBaseServersTests
	{
		[Fact]
		public void ReturnsNetworkServersInOrder()
		{
			Environment.SetEnvironmentVariable("SQLDMO_SERVERS", "ALPHA;BETA;GAMMA");
			Assert.Equal(new object[] { "ALPHA", "BETA", "GAMMA" }, DataBaseServers.GetDBServers().ToArray());
		}

		[Fact]
		public void FallsBackToInstalledInstances()
		{
			Environment.SetEnvironmentVariable("SQLDMO_SERVERS", "");
			string key = @"SOFTWARE\Microsoft\Microsoft SQL Server";
			Registry.LocalMachine.CreateSubKey(key).SetValue("InstalledInstances", new string[] { "MSSQLSERVER", "SQLEXPRESS" });
			try
			{
				Assert.Equal(new object[] { "MSSQLSERVER", "SQLEXPRESS" }, DataBaseServers.GetDBServers().ToArray());
			}
			finally
			{
				// Runs even when the assertion fails, so no test key stays in the registry.
				Registry.LocalMachine.DeleteSubKeyTree(key);
			}
		}
	}
}

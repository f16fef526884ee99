/*
 * Collects SQL Server names through late-bound SQL-DMO COM objects, so no compile-time reference
 * is needed. It first asks for servers available on the network and, only when that list's Count
 * is zero, replaces it with the instances installed on this machine. Items are then read by index
 * into an ArrayList.
 */
using System.Collections;
namespace CSKSetup
{
	/// <summary>
    /// Used For finding the DataBase Servers available on the network or installed on the Current machine 
	/// </summary>
	public class DataBaseServers
	{
		#region DataBaseServers() Constructor
		public DataBaseServers()
		{
		}
		#endregion

		#region Methods
		#region GetDBServers() Method
		/// <summary>
		/// Used for getting the Avilable SQLServers
		/// </summary>
		/// <returns>ArrayList</returns>
		public static ArrayList GetDBServers()
		{
			ArrayList oServers = new ArrayList();
            object oSQLApp = Microsoft.VisualBasic.Interaction.CreateObject("SQLDMO.Application", "");
            object oListDB = Microsoft.VisualBasic.CompilerServices.LateBinding.LateGet(oSQLApp, null, "ListAvailableSQLServers", new object[0], null, null);

            // ObjTst returns 0 when Count equals 0, which triggers the local fallback.
            if (Microsoft.VisualBasic.CompilerServices.ObjectType.ObjTst(Microsoft.VisualBasic.CompilerServices.LateBinding.LateGet(oListDB, null, "Count", new object[0], null, null), 0, false) == 0)
            {

                oSQLApp = Microsoft.VisualBasic.Interaction.CreateObject("SQLDMO.SQLServer2", "");
                oListDB = Microsoft.VisualBasic.CompilerServices.LateBinding.LateGet(oSQLApp, null, "ListInstalledInstances", new object[0], null, null);
            }

            // The loop reads items 1 through Count inclusive, e.g. Count 3 reads Item(1), Item(2),
            // Item(3).
            int i = 1;
            int endVal = Microsoft.VisualBasic.CompilerServices.IntegerType.FromObject(Microsoft.VisualBasic.CompilerServices.LateBinding.LateGet(oListDB, null, "Count", new object[0], null, null));
            while (i <= endVal)
            {
                // CopyBack lets the late-bound call write a changed by-ref index back into Args,
                // which is then copied into i.
                object[] Args = new object[1]; bool[] CopyBack = new bool[1]; CopyBack[0] = true;
                Args[0] = i;
                object currName = Microsoft.VisualBasic.CompilerServices.LateBinding.LateGet(oListDB, null, "Item", Args, null, CopyBack);
                if (CopyBack[0])
                {
                    i = Microsoft.VisualBasic.CompilerServices.IntegerType.FromObject(Args[0]);
                }
                oServers.Add(currName);
                // checked makes an int overflow throw instead of wrapping.
                i = checked(i + 1);

            }
			return oServers;
		}

		#endregion
		#endregion
	}
}

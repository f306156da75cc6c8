// Stand-in for Oracle's client (System.Data.OracleClient): assembly identity. Not strong-named, so Mono never swaps in
// the framework's System.Data.OracleClient from its GAC; the version is above the framework's 4.0.0.0 so that the SDK's
// reference conflict resolution keeps this assembly over the .NET Framework reference assembly of the same name.
using System.Reflection;

[assembly: AssemblyVersion("4.0.1.0")]
[assembly: AssemblyFileVersion("4.0.1.0")]
[assembly: AssemblyTitle("System.Data.OracleClient stand-in (MariaDB through MySqlConnector)")]

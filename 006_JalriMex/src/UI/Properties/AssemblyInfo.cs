using System.Reflection;

// VersionUtil reads the program's version from the product text, which starts with yyyyMMdd:
// the latest change date the code names (2024-07-02, SysUpdateBLL) gives V5.7.2.
[assembly: AssemblyTitle("JalriMex")]
[assembly: AssemblyProduct("20240702")]

using System.Reflection;
using System.Runtime.InteropServices;

// FrmMain reads these: Title is the shortcut and display name, Description the program's exe name
// (without .exe), Product the version shown in the uninstall list, Configuration "en" for English.
[assembly: AssemblyTitle("JalriMex")]
[assembly: AssemblyDescription("JalriMex")]
[assembly: AssemblyConfiguration("zh")]
[assembly: AssemblyCompany("Example Software Ltd.")]
[assembly: AssemblyProduct("V1.0.0")]
[assembly: AssemblyCopyright("Copyright © Example Software Ltd.")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Environment Manager")]
[assembly: AssemblyDescription("Keeps several installed versions of Torleren SCADA on one PC")]
[assembly: AssemblyCompany("Zallanex Electric")]
[assembly: AssemblyProduct("Environment Manager")]
[assembly: AssemblyCopyright("Copyright © Zallanex Electric")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.16.0.0")]
[assembly: AssemblyFileVersion("2.16.0.0")]
[assembly: InternalsVisibleTo("Tests")]

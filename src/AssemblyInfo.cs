using System.Reflection;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("syvaLor Configuration")]
[assembly: AssemblyDescription("syvaLor Configuration")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("BrisaBex Projects e.V.")]
[assembly: AssemblyProduct("syvaLor Configuration")]
[assembly: AssemblyCopyright("Copyright © BrisaBex Projects e.V. 2016 - 2017")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("1.28.0.0")]
[assembly: AssemblyFileVersion("1.28.0.0")]

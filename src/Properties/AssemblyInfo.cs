using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Powmodoro")]
[assembly: AssemblyDescription("Recordatorios de descanso, ojos y postura")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Powmodoro")]
[assembly: AssemblyProduct("Powmodoro")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]
[assembly: Guid("3c9a7e52-8d14-4b6f-a0e3-5b2d9f1c7a48")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

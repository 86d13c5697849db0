// Stand-in for the WinForms control library, built on System.Windows.Forms: the assembly attributes,
// taken from this assembly's AssemblyRef.
using System.Reflection;

[assembly: AssemblyProduct(AssemblyRef.AssemblyProduct)]
[assembly: AssemblyDescription(AssemblyRef.AssemblyDescriptionBase)]
[assembly: AssemblyConfiguration(AssemblyRef.Configuration)]

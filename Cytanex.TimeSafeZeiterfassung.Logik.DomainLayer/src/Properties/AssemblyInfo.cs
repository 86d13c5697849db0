using System.Reflection;
using System.Runtime.CompilerServices;

// The program version is the database version the update steps of BcDBUpdates lead to; revision 1000 marks a release (no beta).
[assembly: AssemblyVersion("25.5.0.1000")]
// The tests (tests/Tests.csproj) reach the internal device classes (OA-200 frames and device).
[assembly: InternalsVisibleTo("Tests")]

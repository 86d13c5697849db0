/*
 * Compiles C# source at runtime with Roslyn, loads the resulting assembly from memory and returns
 * an instance of a named class from it. The compilation references every loaded assembly that has
 * a file on disk, so the source can use any type already loaded when the call is made. If
 * compilation fails, an exception is thrown whose text lists all diagnostics.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    internal class DynamischerCode
    {
        /// <summary>
        /// Kompiliert den angegebenen Code und liefert eine Instanz der Klasse "Regel" 
        /// </summary>
        /// <typeparam name="T">Das Objekt z.B. IRegel</typeparam>
        /// <param name="pCode">Der Code</param>
        /// <param name="pKlassenname">Wie die Klasse " zentral" heißt - in den Regeln wäre es z.B. "Regel"</param>
        /// <returns>Das Regelobjekt</returns>
        public static T ErzeugeInstanz<T>(string pCode, string pKlassenname = "Regel") where T : class
        {
            SyntaxTree pObjectSyntaxTree;

            pObjectSyntaxTree = CSharpSyntaxTree.ParseText(pCode);

            // Only assemblies loaded at this moment are referenced. An assembly the code needs but
            // that has not been loaded yet causes a compile error.
            var references = BestimmeAssemblies().Select(o => MetadataReference.CreateFromFile(o));

            CSharpCompilationOptions lOptionen = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary);
            // Every call emits and loads a new assembly under the same fixed name.
            var compilation = CSharpCompilation.Create("TSZ-EigeneRegeln", new SyntaxTree[] { pObjectSyntaxTree }, references, lOptionen);


            using (MemoryStream o = new MemoryStream())
            {
                EmitResult emitResult = compilation.Emit(o);

                if (emitResult.Success)//Compiled successfully
                {
                    // CreateInstance with a plain name finds only a type whose full name matches,
                    // such as a class Regel outside any namespace. If no type matches, or the type
                    // is not a T, the result is null.
                    return Assembly.Load(o.ToArray()).CreateInstance(pKlassenname) as T;
                }
                else
                {
                    string pErrorMessage = "Dynamischer Code ist nicht kompilierbar: ";

                    // Diagnostics can include warnings as well as errors, and all of them are
                    // added to the message.
                    foreach (Diagnostic lDiagnostic in emitResult.Diagnostics)
                    {
                        pErrorMessage += string.Format("{0}------------------{0} {1}", Environment.NewLine, lDiagnostic.ToString());
                    }

                    throw new Exception (pErrorMessage);
                }
            }
        }

        private static List<string> BestimmeAssemblies()
        {
            List<string> lAssemblies = new List<string>();

            foreach (Assembly lAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Dynamic assemblies and assemblies loaded from bytes, including earlier compiled
                // rules, have no file path and cannot serve as file references.
                if (!lAssembly.IsDynamic && 
                    !string.IsNullOrEmpty(lAssembly.Location))
                {
                    lAssemblies.Add(lAssembly.Location);
                }
            }

            return lAssemblies;
        }
    }
}

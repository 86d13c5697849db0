/*
 * Loads plugins from the DLL files in a folder that match a file pattern and returns the instances
 * that implement IPlugin. Each file is loaded and its types are read. Types whose full name ends
 * with ".IndividualFunktion" or "Plugin" are instantiated. A load or type-reading failure stops
 * the search and is rethrown as a FacException with detail PluginNichtGefunden. A separate handler
 * with the AppDomain.AssemblyResolve signature finds a requested assembly by simple name in the
 * program's own directory, trying ".dll" before ".exe".
 */
using System;


namespace Cytanex.TimeSafeZeiterfassung.Logik.Plugins
{
  /// <summary>
  /// Factory Klasse, mit der man alle PlugIn-Objekte erzeugen kann.
  /// </summary>
  public static class PluginFactory
  {
    /// <summary>
    /// Besorgt eine Liste mit allen gefundenen Individualfunktionen.
    /// </summary>
    /// <param name="pPfad">In diesem Pfad wird nach Individualfunktionen gesucht.</param>
    /// <param name="pDLLMuster">Suchmuster für die DLL-Dateien.</param>
    /// <returns>A list containing all found IndividualFunktionen.</returns>
    public static System.Collections.Generic.List<IPlugin> BesorgeIndividualFunktionen(string pPfad, string pDLLMuster)
    {
      System.Reflection.Assembly aAssembly;

      System.Collections.Generic.List<IPlugin> aListe = new System.Collections.Generic.List<IPlugin>();

      // A missing directory gives an empty list, not an exception.
      if (System.IO.Directory.Exists(pPfad))
      {
        string[] aDLLDateien = System.IO.Directory.GetFiles(pPfad, pDLLMuster);
        System.Type[] aIndividualFunktionstypen;

        foreach (string aDLLDatei in aDLLDateien)
        {
          try
          {
            // One unloadable file aborts the whole search, and plugins found in earlier files are
            // not returned.
            aAssembly = System.Reflection.Assembly.LoadFrom(aDLLDatei);
          }
          catch (Exception fExc)
          {
            throw new Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException(
                      Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException.ExDetail.PluginNichtGefunden,
                      aDLLDatei, fExc);
          }

          try
          {
            aIndividualFunktionstypen = aAssembly.GetTypes();
          }
          catch (System.Reflection.ReflectionTypeLoadException aX)
          {
            // The message names the file, followed by one line for each loader exception, so every
            // type that failed to load is reported.
            System.Text.StringBuilder fTextBldr = new System.Text.StringBuilder();
            fTextBldr.AppendLine("Plugin '" + aDLLDatei + "'");

            foreach (Exception aInx in aX.LoaderExceptions)
            {
              fTextBldr.AppendLine(aInx.Message);
            }
            throw new Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException(
                     Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException.ExDetail.PluginNichtGefunden,
                     fTextBldr.ToString(), aX);
          }
          catch (Exception fExc)
          {
            throw new Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException(
                     Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException.ExDetail.PluginNichtGefunden,
                     aDLLDatei, fExc);
          }

          foreach (Type aIndividuaFunktionstyp in aIndividualFunktionstypen)
          {
            // A type such as "A.B.IndividualFunktion" or "A.MyPlugin" matches, but
            // "A.PluginHelper" does not.
            if ((aIndividuaFunktionstyp.FullName.EndsWith(".IndividualFunktion")) ||
                (aIndividuaFunktionstyp.FullName.EndsWith("Plugin")))
            {
              // The instance is created before the IPlugin check, so a matching type that is not a
              // plugin still has its constructor run and is then dropped.
              IPlugin aIndividuaFunktion = System.Activator.CreateInstance(aIndividuaFunktionstyp) as IPlugin;
              if (aIndividuaFunktion != null)
              {
                aListe.Add(aIndividuaFunktion);
              }
            }
          }
        }
      }
      return aListe;
    }

    public static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs pArgumente)
    {
      // A null result tells the runtime that this handler could not resolve the assembly.
      return AssemblyBestimmen(pArgumente.Name);
    }

    private static System.Reflection.Assembly AssemblyBestimmen(string pName)
    {
      System.Reflection.AssemblyName aAssemblyName = new System.Reflection.AssemblyName(pName);

      string aPfad = System.Windows.Forms.Application.ExecutablePath;
      aPfad = System.IO.Path.GetDirectoryName(aPfad); // Directory des eigentlichen Programmes.
      string aDateiname = System.IO.Path.Combine(aPfad, aAssemblyName.Name + ".dll");

      System.Reflection.Assembly fAssembly = null;

      if (System.IO.File.Exists(aDateiname))
        fAssembly = System.Reflection.Assembly.LoadFile(aDateiname);
      else
      {
        aDateiname = System.IO.Path.Combine(aPfad, aAssemblyName.Name + ".exe");
        if (System.IO.File.Exists(aDateiname))
          fAssembly = System.Reflection.Assembly.LoadFile(aDateiname);
      }

      return fAssembly;
    }
  } // PluginFactory
}

/*
 * Loads plugin assemblies from the "Plugins" folder and creates one instance of each concrete
 * IPlugin type that has a public parameterless constructor. The results sit in two static lists
 * that the router and the menu read.
 */
using System.Reflection;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Lädt die Plugins (Assemblies im Ordner "Plugins" des Anwendungsverzeichnisses mit Klassen, die
    /// IPlugin umsetzen). Ihre Seiten werden vom Router gefunden, ihre Menüpunkte zeigt das Menü.
    /// </summary>
    public static class PluginFunktionen
    {
        public static List<Assembly> Assemblies { get; } = new();

        public static List<IPlugin> Plugins { get; } = new();

        public static void LesePlugins()
        {
            // Both lists are emptied first, so a repeated call rebuilds them instead of adding
            // duplicates.
            Assemblies.Clear();
            Plugins.Clear();

            string lOrdner = Path.Combine(Program.Anwendungsverzeichnis ?? AppContext.BaseDirectory, "Plugins");
            // A missing folder is not an error; it leaves both lists empty.
            if (!Directory.Exists(lOrdner))
            {
                return;
            }

            foreach (string lDatei in Directory.GetFiles(lOrdner, "*.dll"))
            {
                try
                {
                    Assembly lAssembly = Assembly.LoadFrom(lDatei);
                    // Interfaces and abstract classes are excluded by IsAbstract, and types
                    // without a public parameterless constructor are excluded because Activator
                    // needs one.
                    var lTypen = lAssembly.GetTypes().Where(t => typeof(IPlugin).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
                    if (lTypen.Count == 0)
                    {
                        continue;
                    }
                    // Only assemblies that contribute at least one plugin are listed, so the
                    // router does not scan unrelated DLLs in the folder.
                    Assemblies.Add(lAssembly);
                    foreach (Type lTyp in lTypen)
                    {
                        Plugins.Add((IPlugin)Activator.CreateInstance(lTyp));
                    }
                }
                catch (Exception lEx)
                {
                    // A failing file, for example one whose types cannot be loaded, is logged and
                    // skipped, and the loop continues with the next DLL.
                    Program.LoggeFehler(lEx);
                }
            }
        }
    }
}

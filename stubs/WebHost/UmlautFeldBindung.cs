// Part of the IIS stand-in (see Programm.cs): works around a Mono fault in the page compiler. Mono looks up the
// code-behind field of a control with Type.GetField(id, ... | IgnoreCase), and Mono's IgnoreCase lookup finds no name
// with non-ASCII letters ("mLabelÜberzeit", "mPanelAnträge"). The generated page class then declares its own field of
// that name and the code-behind field stays null. This module, registered in the site's Web.config, copies those
// controls into the code-behind fields once the page's controls are built (Page.Init), for the page, its master page
// and the user controls declared in them. On IIS the fields are already set and nothing is copied.
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;

namespace TSZ.WebHost
{
    public class UmlautFeldBindung : IHttpModule
    {
        private const BindingFlags mFelder = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public void Init(HttpApplication pAnwendung)
        {
            pAnwendung.PreRequestHandlerExecute += (s, e) =>
            {
                if (pAnwendung.Context.Handler is Page lSeite)
                    lSeite.Init += (s2, e2) => Binde(lSeite);
            };
        }

        public void Dispose() { }

        /// <summary>
        /// Follows only the template controls' own fields (and the master page), never a Controls collection: reading
        /// Controls of a data control (Repeater) at Init would build its items before its view state is loaded.
        /// </summary>
        private static void Binde(TemplateControl pVorlage)
        {
            BindeFelder(pVorlage);
            foreach (FieldInfo lFeld in pVorlage.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (typeof(UserControl).IsAssignableFrom(lFeld.FieldType) && !typeof(MasterPage).IsAssignableFrom(lFeld.FieldType)
                    && lFeld.GetValue(pVorlage) is UserControl lKind)
                    Binde(lKind);
            }
            MasterPage lMaster = pVorlage is Page lSeite ? lSeite.Master : (pVorlage as MasterPage)?.Master;
            if (lMaster != null) Binde(lMaster);
        }

        private static void BindeFelder(TemplateControl pVorlage)
        {
            Type lTyp = pVorlage.GetType();
            foreach (FieldInfo lFeld in lTyp.GetFields(mFelder))
            {
                if (!typeof(Control).IsAssignableFrom(lFeld.FieldType) || lFeld.Name.All(c => c < 128)) continue;
                object lWert = lFeld.GetValue(pVorlage);
                if (lWert == null) continue;
                for (Type lBasis = lTyp.BaseType; lBasis != null && lBasis != typeof(TemplateControl); lBasis = lBasis.BaseType)
                {
                    FieldInfo lBasisFeld = lBasis.GetField(lFeld.Name, mFelder);
                    if (lBasisFeld == null) continue;
                    if (lBasisFeld.FieldType.IsInstanceOfType(lWert) && lBasisFeld.GetValue(pVorlage) == null)
                        lBasisFeld.SetValue(pVorlage, lWert);
                    break;
                }
            }
        }
    }
}

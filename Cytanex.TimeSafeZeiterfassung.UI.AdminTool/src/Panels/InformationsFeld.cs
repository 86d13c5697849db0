using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public partial class InformationsFeld : UserControl
    {
        // Appearance für die verschiedenen Informationen.
        private AppearanceBase mLabelAppearanceInfo;
        private AppearanceBase mLabelAppearanceWarnungAntrag;
        private AppearanceBase mLabelAppearanceWarnungProvisorische;
        private AppearanceBase mLabelAppearanceFehler;

        /// <summary>
        /// The clones must be taken before LöscheMeldungen disposes the designer label. Each
        /// message kind gets its own appearance, so changing one image leaves the others alone. The
        /// info appearance keeps the designer label's image.
        /// </summary>
        public InformationsFeld()
        {
            InitializeComponent();

            // Appearance initialisieren.
            mLabelAppearanceInfo = (AppearanceBase) ultraLabel1.Appearance.Clone();

            mLabelAppearanceWarnungAntrag = (AppearanceBase) ultraLabel1.Appearance.Clone();
            mLabelAppearanceWarnungAntrag.Image = Properties.Resources.caution_16;

            mLabelAppearanceWarnungProvisorische = (AppearanceBase) ultraLabel1.Appearance.Clone();
            mLabelAppearanceWarnungProvisorische.Image = Properties.Resources.executive_16;

            mLabelAppearanceFehler = (AppearanceBase)ultraLabel1.Appearance.Clone();
            mLabelAppearanceFehler.Image = Properties.Resources.remove_16;

            // Meldungsfeld komplett leeren; entfernt auch das Vorlage-Label aus dem Designer.
            LöscheMeldungen();
        }

        /// <summary>
        /// Löscht die bestehenden Meldungen in der GUI.
        /// </summary>
        public void LöscheMeldungen()
        {
            // A copy is iterated because disposing a control removes it from its parent's Controls
            // collection.
            foreach (Control lCtlMeldung in mGruppe.Controls.Cast<Control>().ToList())
            {
                lCtlMeldung.Dispose();
            }

            mGruppe.Controls.Clear();
        }

        /// <summary>
        /// Setzt die Informationen gemäß der angegebenen Parameter.
        /// </summary>
        /// <param name="pGeräteÜberfällig">True, wenn Geräte 'überfällig' sind.</param>
        /// <param name="pFehlerhafteBuchungen">True, wenn fehlerh. Buchungen vorliegen.</param>
        /// <param name="pOffeneAnträge">True wenn offene Anträge vorliegen.</param>
        /// <param name="pProvisorischeBuchungen">True wenn Prov. Buchungen vorliegen</param>
        /// <param name="pAbschlüsseVorhanden">True wenn Abschlüsse vorhanden sind.</param>
        /// <param name="pBerechnung">True wenn berechnung läuft!</param>
        public void SetzeInformationen(bool pGeräteÜberfällig = false, bool pFehlerhafteBuchungen = false, 
            bool pOffeneAnträge = false, bool pProvisorischeBuchungen = false, 
            bool pAbschlüsseVorhanden = false, bool pBerechnung = false)
        {
            // Starts from an empty box so messages from an earlier call don't pile up.
            LöscheMeldungen();

            ErzeugeEinenLabel("GeräteÜberfällig", pGeräteÜberfällig, mLabelAppearanceFehler);
            ErzeugeEinenLabel("FehlerhafteBuchungen", pFehlerhafteBuchungen, mLabelAppearanceFehler);
            ErzeugeEinenLabel("OffeneAnträge", pOffeneAnträge, mLabelAppearanceWarnungAntrag);

            ErzeugeEinenLabel("ProvisorischeBuchungen", pProvisorischeBuchungen, mLabelAppearanceWarnungProvisorische);
            ErzeugeEinenLabel("AbschlüsseVorhanden", pAbschlüsseVorhanden, mLabelAppearanceInfo);
            ErzeugeEinenLabel("Berechnung", pBerechnung, mLabelAppearanceInfo);
            // Must stay last: "AllesOK" appears only when none of the calls above added a label.
            ErzeugeEinenLabel("AllesOK", mGruppe.Controls.Count <= 0, mLabelAppearanceInfo);
        }


        /// <summary>
        /// Erzeugt einen Informationslabel.
        /// </summary>
        /// <param name="pKey"></param>
        /// <param name="pAnzeigen"></param>
        /// <param name="pAppearance"></param>
        private void ErzeugeEinenLabel(string pKey, bool pAnzeigen, AppearanceBase pAppearance)
        {
            if (pAnzeigen)
            {
                var lLabel = new Infragistics.Win.Misc.UltraLabel();
                // Labels of the same kind share one appearance instance, so changing it affects
                // all of them.
                lLabel.Appearance = pAppearance;
                // Resource key is "InformationsFeld." plus the key, e.g.
                // "InformationsFeld.OffeneAnträge".
                lLabel.Text = Resx.String("InformationsFeld." + pKey);
                // Docked to the top, so labels stack in the order of the calls in
                // SetzeInformationen.
                lLabel.Dock = DockStyle.Top;
                mGruppe.Controls.Add(lLabel);
            }
        }
    }
}

/*
 * Backs the detail dialog for a single Dienstplan (a TPlantagStamm). The constructor opens its own
 * change-tracking DB context and loads an existing plan, a duplicate or a new plan into it. It
 * converts the plan's ARGB colour to HTML and fills the org-unit and daily-program pick lists. The
 * dialog then edits Dienstplan and the bound properties. Speichere validates, writes the chosen
 * org unit back to the plan and saves that same context. A colour edit reaches the plan only while
 * FarbwertWirdEditiert(true) is in effect.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class DienstplanDetailDialogModell
{
    private readonly TSZKontext mKontext;
    /// <summary>
    /// Every lookup, the new or duplicated plan and the final save go through this one context, so
    /// the entities edited in the dialog are the ones that get saved.
    /// </summary>
    private TSZDB mDBZumÄndern;
    private bool mDienstplanIstBestehend;
    private TSZStrings mStrings;
    private string mFarbWert;
    /// <summary>
    /// Gate for the FarbWert setter; while false, assigning FarbWert changes only the displayed
    /// value and leaves FarbCode untouched.
    /// </summary>
    private bool mFarbwertWirdEditiert;
    private TOrgEinheit mAusgewählteOrgEinheit;

    public Action? Geändert { get; set; }
    public TPlantagStamm Dienstplan { get; private set;  }
    public TOrgEinheit? AusgewähltOrgEinheit { get => mAusgewählteOrgEinheit; set => mAusgewählteOrgEinheit = value!; }
    public List<TOrgEinheit> Organisationseinheiten { get; private set; } = new List<TOrgEinheit>();
    public List<TTagesprogramm> TagesarbeitzeitRegeln { get; private set; } = new List<TTagesprogramm>();
    public bool ValidierungsfehlerAnzeigen { get; private set; }
    public bool IstNameDesDienstplansGültig => IstDerWertGültig(Dienstplan.Bezeichnung);
    public bool IstKürzelDesDienstplansGültig => IstDerWertGültig(Dienstplan.Kürzel);
    public bool IstDienstplanAktiv => Dienstplan.Aktiv;
    public string DialogTitel => mStrings["Dienstplan"] + ": " + Dienstplan?.Bezeichnung;
    public string ImageStyle => "background-color: " + this.mFarbWert + "; height: 36px; width: 36px;";
    /// <summary>
    /// The HTML colour string used by the picker and by ImageStyle; the plan stores the colour as
    /// an ARGB number.
    /// </summary>
    public string FarbWert
    {
        get => mFarbWert;
        set
        {
            this.mFarbWert = value;
            // Without this gate, every assignment (including one made while the picker is only
            // being displayed) would rewrite the plan's FarbCode.
            if (this.mFarbwertWirdEditiert)
            {
                this.Dienstplan.FarbCode = IconLogik.KonvertiereHtmlToArgbFarbcode(value);
            }
        }
    }
    public MudTextField<string> TextPlanSollzeit { get; set; }
    public DienstplanDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pDienstplanId, bool pDuplizieren = false)
    {
        this.mKontext = pKontext;
        this.mStrings = pStrings;
        this.mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

        // This must run first, because the colour conversion and both list loaders below read
        // Dienstplan (FarbCode, TagesAZRegelID).
        this.Dienstplan = BestimmeDienstplan(pDienstplanId, pDuplizieren, out var istBestehend);
        this.mDienstplanIstBestehend = istBestehend;

        this.mFarbWert = IconLogik.KonvertiereArgbToHtmlFarbcode(Dienstplan.FarbCode);

        this.Organisationseinheiten = BestimmeOrganisationseinheiten();
        this.TagesarbeitzeitRegeln = BestimmeArbeitszeitRegeln();

        // A plan with no org unit preselects the synthetic "Alle" entry. If an ID is not found in
        // the list, FirstOrDefault leaves the selection null.
        if (Dienstplan.OrgEinheitID is null)
        {
            this.mAusgewählteOrgEinheit = this.Organisationseinheiten.FirstOrDefault(oe => oe.Id == GUID_Alle);
        }
        else
        {
            this.mAusgewählteOrgEinheit = this.Organisationseinheiten.FirstOrDefault(oe => oe.Id == Dienstplan.OrgEinheitID!.Value);
        }
    }

    private List<TOrgEinheit> BestimmeOrganisationseinheiten()
    {
        var orgEinheiten = TSZDBEx.SucheOrgEinheiten(pDB: this.mDBZumÄndern);
        // A synthetic entry keyed by GUID_Alle is sorted in with the real units; ÜbernehmeDaten
        // maps it back to a null org unit.
        var alle = new TOrgEinheit() { Name = mStrings["<Alle>"], Id = GUID_Alle };
        orgEinheiten.Add(alle);
        orgEinheiten = orgEinheiten.OrderBy(p => p.Name).ToList();
        return orgEinheiten;
    }

    private List<TTagesprogramm> BestimmeArbeitszeitRegeln()
    {
        var regeln = TSZDBEx.SucheTagesprogramme(pDB: mDBZumÄndern, pAktive: true);
        // Only active programs are listed. If the plan references one that is missing (for example
        // an inactive one), its navigation entity is appended so the current selection can still
        // be shown.
        if (Dienstplan.TagesAZRegelID.HasValue)
        {
            var kontains = regeln.Select(az => az.Id).ToList().Contains(Dienstplan.TagesAZRegelID.Value);
            if (!kontains) { regeln.Add(Dienstplan.TagesAZRegel!); }
        }
        return regeln.OrderBy(az => az.Name).ToList();
    }

    private TPlantagStamm BestimmeDienstplan(Guid? pDienstplanId, bool pDuplizieren, out bool pDienstplanBestehend)
    {
        // Duplication needs both an ID and the flag. The copy counts as a new plan, not an
        // existing one.
        if (pDienstplanId.HasValue & pDuplizieren)
        {
            var uDienstplan = mDBZumÄndern.tPlantagStamm.Find(pDienstplanId.Value)!;
            var uDupliziert = BcPlanung.DuplizierePlantagStamm(mDBZumÄndern, uDienstplan);
            pDienstplanBestehend = false;
            return uDupliziert;
        }

        // Without duplication, having an ID is what marks the plan as existing.
        pDienstplanBestehend = pDienstplanId.HasValue;
        if (pDienstplanBestehend)
        {
            return mDBZumÄndern.tPlantagStamm.Find(pDienstplanId.Value)!;
        }

        var neuerDienstplan = BcPlanung.NeuerPlantagStamm(mDBZumÄndern);
        return neuerDienstplan;
    }

    public void FarbwertWirdEditiert(bool pWirdEditiert)
    {
        this.mFarbwertWirdEditiert = pWirdEditiert;
    }

    /// <summary>
    /// Takes the typed target time over at each key; a partial input ("08:") is no time yet and
    /// leaves the stored one as it is.
    /// </summary>
    public void SetzePlanSollzeit(string pText)
    {
        try
        {
            // The property setter parses the text and throws FormatException for an unparsable
            // value.
            this.Dienstplan._PlanSollzeit = pText;
        }
        catch (FormatException)
        {
        }
    }

    public void TextPlanSollzeitFokusVerloren()
    {
        // On blur the field is reset to the stored value, so an unfinished input such as "08:" is
        // replaced by the last valid time.
        this.TextPlanSollzeit?.SetText(this.Dienstplan._PlanSollzeit);
    }

    public string ÜbersetzeTagesarbeitszeitRegel(TTagesprogramm pTagesAZ)
    {
        return pTagesAZ?.Name!;
    }

    private bool IstDerWertGültig(string pWert)
    {
        // Null and "" are invalid; whitespace-only text passes.
        var leer = String.IsNullOrEmpty(pWert);
        return !leer;
    }

    public bool Speichere()
    {
        // On failure this returns false before anything is copied or saved.
        var istValid = ValidierungIstOk();
        if (!istValid) { return false; }

        // This must precede the save so that the selected org unit's ID is on the entity when it
        // is written.
        ÜbernehmeDaten();

        BcTSZDB.Speichere(mDBZumÄndern, this.mKontext.GD, true);
        
        return true;
    }

    public bool ValidierungIstOk()
    {
        // The flag is set on every attempt, so error markers appear from the first save try
        // onward, whether or not the check passes.
        ValidierungsfehlerAnzeigen = true;

        // Only the name is checked here; an empty Kürzel does not block saving.
        if (!IstNameDesDienstplansGültig) { return false; }
        return true;
    }

    public void Update()
    {
        this.Geändert?.Invoke();
    }

    private void ÜbernehmeDaten()
    {
        // For "Alle", both the navigation property and the foreign key are cleared so the plan is
        // stored without an org unit.
        if (mAusgewählteOrgEinheit.Id == GUID_Alle)
        {
            Dienstplan.OrgEinheit = null!;
            Dienstplan.OrgEinheitID = null;
        }
        else
        {
            // Only the foreign key is set; the navigation property keeps whatever it held.
            Dienstplan.OrgEinheitID = mAusgewählteOrgEinheit.Id;
        }
    }
}

/*
 * A modal dialog that edits one day program's name and its parameter object, with one tab per rule
 * area. Zeige sets the database and day program before showing the dialog, because the Load
 * handler reads both. Load builds a shared booking-type value list and passes it, along with the
 * day program, to every tab panel. Each panel's _DatenGeändert event calls SetzeControls, which
 * shows in bold the tab headers whose rules are in use. Closing with OK requires a non-blank name
 * and then writes the parameter object back to the day program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
  public partial class AZRegelTagDetail : Form {
    TTagesprogramm mTagesprogramm;
    TPParameter mParameter;
    TSZDB mDB;

    /// <summary>
    /// Two header appearances are cloned from the first tab, and SetzeControls assigns one of them
    /// to each tab. They differ only in the bold font flag.
    /// </summary>
    AppearanceBase mTabHeaderAppNormal;
    AppearanceBase mTabHeaderAppFett;

    AZRegelTagDetail() {
      InitializeComponent();

      mTabControl.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
      mTabHeaderAppNormal = mTabControl.Tabs[ 0 ].Appearance.Clone();
      mTabHeaderAppFett = mTabControl.Tabs[ 0 ].Appearance.Clone();
      mTabHeaderAppFett.FontData.Bold = DefaultableBoolean.True;
    }

    /// <summary>
    /// The dialog is disposed when ShowDialog returns, so callers see changes only through the
    /// passed day program.
    /// </summary>
    internal static DialogResult Zeige( Form pBesitzer, TSZDB pDB, TTagesprogramm pTagesprogramm ) {
      using ( var lDialog = new AZRegelTagDetail() ) {
        lDialog.mDB = pDB;
        lDialog.mTagesprogramm = pTagesprogramm;

        return lDialog.ShowDialog( pBesitzer );
      }
    }
    void AZRegelTagDetail_Load( object sender, EventArgs e ) {
      mParameter = mTagesprogramm._TPParameter;
      // Default booking types are set on the parameters before anything is bound or handed to the
      // panels, so the panels start from those defaults.
      BcTagesprogramme.SetzeDefaultBuchungsarten( mParameter, Programm.GlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler );
      mBindungTagesprogramm.DataSource = mTagesprogramm;

      var lBuchungsarten = mDB.SucheBuchungsarten( null, true );
      // The first query's result is extended with the booking type of each ID the parameters
      // reference. GetValueOrDefault turns an unset ID into 0, and FirstOrDefault passes null to
      // Ergänze when no type matches.
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.AutoAbsenzBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.MaxKorrekturBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.PausenKorrekturBuchungsartID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.SaldoLimiteBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.SperrzeitBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.ZuschlagBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.VorholzeitBuchungsArtID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.BezPausenBuchungsartID.GetValueOrDefault(), null ).FirstOrDefault() );
      lBuchungsarten.Ergänze( mDB.SucheBuchungsarten( mTagesprogramm._TPParameter.BezPausenAbzugBuchungsartID.GetValueOrDefault(), null ).FirstOrDefault() );

      // One ValueList instance is shared by all panels that take booking types.
      var lBuchungsartenVL = ErzeugeBuchungsartenValueListe( lBuchungsarten );

      mDetailArbeitszeit.SetzeBuchungsarten( lBuchungsartenVL );
      mDetailArbeitszeit.SetzeTagesprogramm( mTagesprogramm );

      mDetailBlockzeiten.SetzeTagesprogramm( mTagesprogramm );

      mDetailSperrzeiten.SetzeBuchungsarten( lBuchungsartenVL );
      mDetailSperrzeiten.SetzeTagesprogramm( mTagesprogramm );

      mDetailZuschläge.SetzeTagesprogramm( mTagesprogramm );
      mDetailZuschläge.SetzeBuchungsarten( lBuchungsartenVL );

      mDetailMindestpausen.SetzeTagesprogramm( mTagesprogramm );
      mDetailMindestpausen.SetzeBuchungsarten( lBuchungsartenVL );

      mDetailBezahltePausen.SetzeTagesprogramm( mTagesprogramm );
      mDetailBezahltePausen.SetzeBuchungsarten( lBuchungsartenVL );

      mDetailLimits.SetzeTagesprogramm( mTagesprogramm );
      mDetailLimits.SetzeBuchungsarten( lBuchungsartenVL );

      mDetailEigeneRegel.SetzeTagesprogramm( mTagesprogramm );

      mDetailVorholzeit.SetzeTagesprogramm( mTagesprogramm );
      mDetailVorholzeit.SetzeBuchungsarten( lBuchungsartenVL );

      // Vorholzeit gets a second list, built the same way from VorholzeitRelevanteBuchungsartIDs.
      // An empty ID collection leaves only the first query's result.
      var lVorholzeitBuchungsarten = mDB.SucheBuchungsarten( null, true );

      foreach ( var lID in mParameter.VorholzeitRelevanteBuchungsartIDs ) {
        lVorholzeitBuchungsarten.Ergänze( mDB.SucheBuchungsarten( lID, null ).FirstOrDefault() );
      }

      mDetailVorholzeit.SetzeRelevanteBuchungsarten( lVorholzeitBuchungsarten );

      // The view model wraps the same parameter object, so Sollzeit and Prozent edits act on
      // mParameter.
      var lVM = new TagesAZRegelVM( mParameter, Programm.GlobaleDaten.SystemEinstellungen.TaeglicheSollZeit );
      mBindungTagesAZRegelVM.DataSource = lVM;

      // SetzeControls runs once here, because _DatenGeändert fires only after a panel changes
      // data.
      ProzentWennSollZeitNullAusblenden();

      SetzeControls();

      SetzeIconDarstellung();

      mTextName.SelectAll();
      mTextName.Focus();
    }
    /// <summary>
    /// Items map each booking type's Id to its _Name. The list displays them in ascending sort
    /// order.
    /// </summary>
    ValueList ErzeugeBuchungsartenValueListe( List<TBuchungsArt> pBuchungsarten ) {
      var lValueListe = new ValueList();

      lValueListe.SortStyle = ValueListSortStyle.Ascending;

      pBuchungsarten.ForEach( o => lValueListe.ValueListItems.Add( o.Id, o._Name ) );

      return lValueListe;
    }

    /// <summary>
    /// A null FarbCode becomes -1. A null FarbCode2 falls back to the first color, so both halves
    /// of the icon then match.
    /// </summary>
    void SetzeIconDarstellung() {
      var lFarbCode = ( mParameter.FarbCode ?? -1 );
      var lFarbCode2 = ( mParameter.FarbCode2 ?? lFarbCode );

      mBild.Image = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert( lFarbCode, lFarbCode2, 44 );
    }
    /// <summary>
    /// This check runs only when the dialog closes with OK; Cancel closes without it. A blank name
    /// puts the resource text into the field and keeps the dialog open. The user must press OK
    /// again to accept it.
    /// </summary>
    void TagesprogrammParameter_FormClosing( object sender, FormClosingEventArgs e ) {
      if ( this.DialogResult == DialogResult.OK ) {
        if ( string.IsNullOrWhiteSpace( mTagesprogramm.Name ) ) {
          mTextName.Text = Resources.Neu;
          mTextName.SelectAll();
          mTextName.Focus();

          e.Cancel = true;
        } else {
          mTagesprogramm._TPParameter = mParameter;
        }
      }
    }
    void mDetail__DatenGeändert( object sender, EventArgs e ) {
      SetzeControls();
    }
    /// <summary>
    /// Tab lookups use the keys set in the designer, such as "Limiten" and "Eigene Regel". Renaming
    /// a key there breaks these lines.
    /// </summary>
    void SetzeControls() {
      if ( mParameter.ZeitüberschneidungenPrüfen || mParameter.AutoAbsenzAktiv || mParameter.AutoAbsenzAktiv ) {
        mTabControl.Tabs[ "Arbeitszeit" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Arbeitszeit" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.Blockzeiten.Count > 0 ) {
        mTabControl.Tabs[ "Blockzeiten" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Blockzeiten" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.Sperrzeiten.Count > 0 ) {
        mTabControl.Tabs[ "Sperrzeiten" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Sperrzeiten" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.PflichtPausen.Count > 0 ) {
        mTabControl.Tabs[ "Pausen" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Pausen" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.IstBezPauseDefiniert ) {
        mTabControl.Tabs[ "PausenBez" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "PausenBez" ].Appearance = mTabHeaderAppNormal;
      }

      if ( ( mParameter.ZuschlägeProTageszeit.Count > 0 ) || mParameter.FixerZuschlagAktiv ) {
        mTabControl.Tabs[ "Zuschläge" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Zuschläge" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.TagesAZPrüfen || mParameter.GZSaldoMaximumPrüfen || mParameter.GZSaldoMinimumPrüfen ) {
        mTabControl.Tabs[ "Limiten" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Limiten" ].Appearance = mTabHeaderAppNormal;
      }

      if ( mParameter.Vorholzeit ) {
        mTabControl.Tabs[ "Vorholzeit" ].Appearance = mTabHeaderAppFett;
      } else {
        mTabControl.Tabs[ "Vorholzeit" ].Appearance = mTabHeaderAppNormal;
      }

      if ( string.IsNullOrEmpty( mParameter.KundenspezRegelCode ) ) {
        mTabControl.Tabs[ "Eigene Regel" ].Appearance = mTabHeaderAppNormal;
      } else {
        mTabControl.Tabs[ "Eigene Regel" ].Appearance = mTabHeaderAppFett;
      }
    }
    /// <summary>
    /// If the new first color equals the second, FarbCode2 is cleared, and the icon falls back to
    /// one color. The icon is redrawn even when the picker is cancelled.
    /// </summary>
    void mButtonFarbeAuswählen_Click( object sender, EventArgs e ) {
      int? lNeueFarbe = mParameter.FarbCode;

      if ( FarbeAuswählen( ref lNeueFarbe ) ) {
        if ( lNeueFarbe == mParameter.FarbCode2 ) mParameter.FarbCode2 = null;

        mParameter.FarbCode = lNeueFarbe;
      }

      SetzeIconDarstellung();
    }
    /// <summary>
    /// A second color equal to the first is stored as null rather than as a copy, which keeps "no
    /// second color" in one form.
    /// </summary>
    void mButtonFarbe2Auswählen_Click( object sender, EventArgs e ) {
      int? lNeueFarbe = mParameter.FarbCode2;

      if ( FarbeAuswählen( ref lNeueFarbe ) ) {
        if ( lNeueFarbe == mParameter.FarbCode ) {
          mParameter.FarbCode2 = null;
        } else {
          mParameter.FarbCode2 = lNeueFarbe;
        }
      }

      SetzeIconDarstellung();
    }
    /// <summary>
    /// On Cancel, false is returned and pFarbCode is left unchanged. A null code shows as
    /// Color.FromArgb(-1), which is opaque white. Only on OK are the picker's custom colors copied
    /// into the system settings and saved right away.
    /// </summary>
    bool FarbeAuswählen( ref int? pFarbCode ) {
      mFarbDialog.Color = Color.FromArgb( pFarbCode ?? -1 );
      mFarbDialog.CustomColors = Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes;
      mFarbDialog.FullOpen = true;

      if ( mFarbDialog.ShowDialog( this ) != DialogResult.OK ) return false;

      pFarbCode = mFarbDialog.Color.ToArgb();

      Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes = mFarbDialog.CustomColors;

      BcSystemeinstellungen.SpeichereSystemeinstellungen( Programm.GlobaleDaten );

      return true;
    }
    /// <summary>
    /// ReadValue copies the bound source value back into the control. After the binding has written
    /// the text, the field then shows the value as the view model returns it. The sender must have
    /// a "Text" binding.
    /// </summary>
    void Textbox_Validating( object sender, CancelEventArgs e ) {
      ( sender as Control )?.DataBindings[ "Text" ].ReadValue();
    }
    /// <summary>
    /// A WochenSollZeit of null or 0 hides the percent editor and its label. Nothing in this code
    /// shows them again.
    /// </summary>
    void ProzentWennSollZeitNullAusblenden() {
      if ( Programm.GlobaleDaten.SystemEinstellungen.WochenSollZeit == 0 || Programm.GlobaleDaten.SystemEinstellungen.WochenSollZeit == null ) {
        mNumericProzent.Visible = false;
        mLabelEntspricht.Visible = false;
      }
    }
    /// <summary>
    /// Index 0 is the Prozent binding, the only one this editor has. Rereading it after validation
    /// shows the value as the view model holds it.
    /// </summary>
    void ProzentNochmalsAusrechnen( object sender, EventArgs e ) {
      mNumericProzent.DataBindings[ 0 ].ReadValue();
    }
  }
}

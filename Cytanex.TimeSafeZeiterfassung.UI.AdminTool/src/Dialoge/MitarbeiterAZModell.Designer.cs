namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class MitarbeiterAZModell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.Misc.UltraPanel panel1;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextLetzteÄnderung;

        private Infragistics.Win.Misc.UltraLabel mLabel8;

        private Infragistics.Win.Misc.UltraLabel mLabel10;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBezeichnung;


        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboGültigAb;

        private Infragistics.Win.Misc.UltraLabel mLabel12;
        private Controls.DropDown mComboTPMontag;
        private Infragistics.Win.Misc.UltraLabel mLabel18;
        private System.Windows.Forms.BindingSource mBindungWPs;
        private System.Windows.Forms.BindingSource mBindungBenutzerAZModell;
        private Controls.DropDown mComboTPDienstag;
        private Infragistics.Win.Misc.UltraLabel mLabel19;
        private Controls.DropDown mComboTPMittwoch;
        private Infragistics.Win.Misc.UltraLabel mLabel20;
        private Infragistics.Win.Misc.UltraLabel mLabel22;
        private Controls.DropDown mComboTPSamstag;
        private Infragistics.Win.Misc.UltraLabel mLabel24;
        private Controls.DropDown mComboTPFreitag;
        private Infragistics.Win.Misc.UltraLabel mLabel25;
        private Controls.DropDown mComboTPDonnerstag;
        private Infragistics.Win.Misc.UltraLabel mLabel21;
        private System.Windows.Forms.BindingSource mBindungFeiertagsKalender;
        private Controls.DropDown mComboTPSonntag;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mToolTipManager;

        private Controls.DropDown mComboFeiertagskalender;
        private Infragistics.Win.Misc.UltraLabel mLabel3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor mEditorUrlaubsanspruch;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDauerUrlaubstag;
        private Infragistics.Win.Misc.UltraLabel mLabel6;
        private System.Windows.Forms.BindingSource mBindungTPs;
        private Controls.DropDown mComboRegelnMonat;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.BindingSource mBindungAZRegelnMonat;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFeiertag;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboProgrammWoche;
        private Infragistics.Win.Misc.UltraLabel mLabel1;
        private Controls.SollZeitHHMMProz SollZeitTotal;
        private Controls.SollZeitHHMMProz SollZeitSonntag;
        private Controls.SollZeitHHMMProz SollZeitSamstag;
        private Controls.SollZeitHHMMProz SollZeitFreitag;
        private Controls.SollZeitHHMMProz SollZeitDonnerstag;
        private Controls.SollZeitHHMMProz SollZeitMittwoch;
        private Controls.SollZeitHHMMProz SollZeitDienstag;
        private Controls.SollZeitHHMMProz SollZeitMontag;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel mLinieWochensumme;
        private Infragistics.Win.Misc.UltraLabel mLabelWochen;
        private Infragistics.Win.Misc.UltraLabel mLabelWochenWert;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MitarbeiterAZModell));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Geben Sie ein, wie viele Tage Urlaub dem Mitarbeiter pro Jahr zustehen. ", Infragistics.Win.ToolTipImage.Default, "Urlaubstage im Jahr", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Datum ab dem der Zeitsaldo des Mitarbeiters berechnet wird. \r\nFür neue Mitarbeit" +
        "er: das Eintrittsdatum\r\nFür bestehende Mitarbeiter: das Datum ab dem sie TimeSa" +
        "fe Zeiterfassung benutzen.", Infragistics.Win.ToolTipImage.Default, "Startdatum", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Geben Sie ein, wie lange ein Urlaubstag dauert. \r\nDieser Wert wird auch für die D" +
        "atenübernahme verwendet!\r\n", Infragistics.Win.ToolTipImage.Default, "Urlaubstag hat", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definiert die Regel für die Arbeitswoche vom Montag bis Sonntag.\r\n", Infragistics.Win.ToolTipImage.Default, "Wochen-Arbeitszeitregel", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Defines the valuations for one month.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Feiertage mit 100%", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definiert die Regel für den Kalendermonat vom ersten bis zum letzten Tag des Mon" +
        "ats.", Infragistics.Win.ToolTipImage.Default, "Monats-Arbeitszeitregel", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Wählen Sie einen Feiertagskalender für den Mitarbeiter aus.", Infragistics.Win.ToolTipImage.Default, "Feiertagskalender", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Sonntag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Samstag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Dienstag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Freitag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Montag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Donnerstag", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Definieren Sie, wie an diesem Tag gearbeitet werden muss.", Infragistics.Win.ToolTipImage.Default, "Arbeitszeitregel für Mittwoch", Infragistics.Win.DefaultableBoolean.Default);
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.mLabelWochenWert = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelWochen = new Infragistics.Win.Misc.UltraLabel();
            this.mLinieWochensumme = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextLetzteÄnderung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungBenutzerAZModell = new System.Windows.Forms.BindingSource(this.components);
            this.mBindungWPs = new System.Windows.Forms.BindingSource(this.components);
            this.mLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungTPs = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungAZRegelnMonat = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextBezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungFeiertagsKalender = new System.Windows.Forms.BindingSource(this.components);
            this.mLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.mEditorUrlaubsanspruch = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.mComboGültigAb = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.mLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextDauerUrlaubstag = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.mToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SollZeitTotal = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.SollZeitSonntag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.mComboProgrammWoche = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.SollZeitSamstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.SollZeitFreitag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.SollZeitDonnerstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.mDropDownFeiertag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboRegelnMonat = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.SollZeitMittwoch = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.SollZeitDienstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.SollZeitMontag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.SollZeitHHMMProz();
            this.mComboFeiertagskalender = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPSonntag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPSamstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPDienstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPFreitag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPMontag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPDonnerstag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboTPMittwoch = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzerAZModell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAZRegelnMonat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungFeiertagsKalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditorUrlaubsanspruch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboGültigAb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerUrlaubstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboProgrammWoche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFeiertag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboRegelnMonat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboFeiertagskalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPSonntag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPSamstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPDienstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPFreitag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPMontag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPDonnerstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPMittwoch)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelButtons
            // 
            // 
            // mPanelButtons.ClientArea
            // 
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // panel1
            // 
            // 
            // panel1.ClientArea
            // 
            this.panel1.ClientArea.Controls.Add(this.mLabelWochenWert);
            this.panel1.ClientArea.Controls.Add(this.mLabelWochen);
            this.panel1.ClientArea.Controls.Add(this.mLinieWochensumme);
            this.panel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.panel1.ClientArea.Controls.Add(this.mLabel8);
            this.panel1.ClientArea.Controls.Add(this.SollZeitTotal);
            this.panel1.ClientArea.Controls.Add(this.mTextLetzteÄnderung);
            this.panel1.ClientArea.Controls.Add(this.SollZeitSonntag);
            this.panel1.ClientArea.Controls.Add(this.mComboProgrammWoche);
            this.panel1.ClientArea.Controls.Add(this.SollZeitSamstag);
            this.panel1.ClientArea.Controls.Add(this.mLabel1);
            this.panel1.ClientArea.Controls.Add(this.SollZeitFreitag);
            this.panel1.ClientArea.Controls.Add(this.SollZeitDonnerstag);
            this.panel1.ClientArea.Controls.Add(this.mDropDownFeiertag);
            this.panel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.panel1.ClientArea.Controls.Add(this.mComboRegelnMonat);
            this.panel1.ClientArea.Controls.Add(this.SollZeitMittwoch);
            this.panel1.ClientArea.Controls.Add(this.label1);
            this.panel1.ClientArea.Controls.Add(this.SollZeitDienstag);
            this.panel1.ClientArea.Controls.Add(this.SollZeitMontag);
            this.panel1.ClientArea.Controls.Add(this.mTextBezeichnung);
            this.panel1.ClientArea.Controls.Add(this.mComboFeiertagskalender);
            this.panel1.ClientArea.Controls.Add(this.mLabel10);
            this.panel1.ClientArea.Controls.Add(this.mLabel3);
            this.panel1.ClientArea.Controls.Add(this.mLabel12);
            this.panel1.ClientArea.Controls.Add(this.mEditorUrlaubsanspruch);
            this.panel1.ClientArea.Controls.Add(this.mComboGültigAb);
            this.panel1.ClientArea.Controls.Add(this.mComboTPSonntag);
            this.panel1.ClientArea.Controls.Add(this.mLabel6);
            this.panel1.ClientArea.Controls.Add(this.mLabel22);
            this.panel1.ClientArea.Controls.Add(this.mTextDauerUrlaubstag);
            this.panel1.ClientArea.Controls.Add(this.mComboTPSamstag);
            this.panel1.ClientArea.Controls.Add(this.mComboTPDienstag);
            this.panel1.ClientArea.Controls.Add(this.mLabel24);
            this.panel1.ClientArea.Controls.Add(this.mLabel18);
            this.panel1.ClientArea.Controls.Add(this.mComboTPFreitag);
            this.panel1.ClientArea.Controls.Add(this.mComboTPMontag);
            this.panel1.ClientArea.Controls.Add(this.mLabel25);
            this.panel1.ClientArea.Controls.Add(this.mLabel19);
            this.panel1.ClientArea.Controls.Add(this.mComboTPDonnerstag);
            this.panel1.ClientArea.Controls.Add(this.mLabel20);
            this.panel1.ClientArea.Controls.Add(this.mLabel21);
            this.panel1.ClientArea.Controls.Add(this.mComboTPMittwoch);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mLabelWochenWert
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mLabelWochenWert.Appearance = appearance1;
            resources.ApplyResources(this.mLabelWochenWert, "mLabelWochenWert");
            this.mLabelWochenWert.Name = "mLabelWochenWert";
            // 
            // mLabelWochen
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mLabelWochen.Appearance = appearance2;
            resources.ApplyResources(this.mLabelWochen, "mLabelWochen");
            this.mLabelWochen.Name = "mLabelWochen";
            // 
            // mLinieWochensumme
            // 
            this.mLinieWochensumme.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.mLinieWochensumme, "mLinieWochensumme");
            this.mLinieWochensumme.Name = "mLinieWochensumme";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraLabel2.Appearance = appearance3;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // mLabel8
            // 
            resources.ApplyResources(this.mLabel8, "mLabel8");
            this.mLabel8.Name = "mLabel8";
            // 
            // mTextLetzteÄnderung
            // 
            this.mTextLetzteÄnderung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzerAZModell, "LetzteAenderung", true));
            resources.ApplyResources(this.mTextLetzteÄnderung, "mTextLetzteÄnderung");
            this.mTextLetzteÄnderung.Name = "mTextLetzteÄnderung";
            this.mTextLetzteÄnderung.ReadOnly = true;
            // 
            // mBindungBenutzerAZModell
            // 
            this.mBindungBenutzerAZModell.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzerArbeitszeitModell);
            // 
            // mBindungWPs
            // 
            this.mBindungWPs.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TWochenprogramm);
            // 
            // mLabel1
            // 
            resources.ApplyResources(this.mLabel1, "mLabel1");
            this.mLabel1.Name = "mLabel1";
            // 
            // mBindungTPs
            // 
            this.mBindungTPs.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mBindungAZRegelnMonat
            // 
            this.mBindungAZRegelnMonat.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TWochenprogramm);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mTextBezeichnung
            // 
            this.mTextBezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzerAZModell, "Name", true));
            resources.ApplyResources(this.mTextBezeichnung, "mTextBezeichnung");
            this.mTextBezeichnung.MaxLength = 50;
            this.mTextBezeichnung.Name = "mTextBezeichnung";
            // 
            // mBindungFeiertagsKalender
            // 
            this.mBindungFeiertagsKalender.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TFeiertagsKalender);
            // 
            // mLabel10
            // 
            resources.ApplyResources(this.mLabel10, "mLabel10");
            this.mLabel10.Name = "mLabel10";
            // 
            // mLabel3
            // 
            resources.ApplyResources(this.mLabel3, "mLabel3");
            this.mLabel3.Name = "mLabel3";
            // 
            // mLabel12
            // 
            resources.ApplyResources(this.mLabel12, "mLabel12");
            this.mLabel12.Name = "mLabel12";
            // 
            // mEditorUrlaubsanspruch
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance4, "appearance4");
            this.mEditorUrlaubsanspruch.Appearance = appearance4;
            this.mEditorUrlaubsanspruch.BackColor = System.Drawing.Color.White;
            this.mEditorUrlaubsanspruch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "AnzUrlaubstage", true));
            this.mEditorUrlaubsanspruch.FormatString = "0.00";
            resources.ApplyResources(this.mEditorUrlaubsanspruch, "mEditorUrlaubsanspruch");
            this.mEditorUrlaubsanspruch.MaskInput = "{double:3.2}";
            this.mEditorUrlaubsanspruch.Name = "mEditorUrlaubsanspruch";
            this.mEditorUrlaubsanspruch.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.mEditorUrlaubsanspruch.PromptChar = ' ';
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this.mToolTipManager.SetUltraToolTip(this.mEditorUrlaubsanspruch, ultraToolTipInfo5);
            this.mEditorUrlaubsanspruch.Validated += new System.EventHandler(this.mEditorUrlaubsanspruch_AfterExitEditMode);
            // 
            // mComboGültigAb
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.mComboGültigAb.Appearance = appearance5;
            this.mComboGültigAb.BackColor = System.Drawing.SystemColors.Window;
            this.mComboGültigAb.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "GueltigAb", true));
            this.mComboGültigAb.FormatString = "ddd, dd.MM.yy";
            resources.ApplyResources(this.mComboGültigAb, "mComboGültigAb");
            this.mComboGültigAb.Name = "mComboGültigAb";
            this.mComboGültigAb.Nullable = false;
            this.mComboGültigAb.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
            this.mToolTipManager.SetUltraToolTip(this.mComboGültigAb, ultraToolTipInfo6);
            // 
            // mLabel6
            // 
            resources.ApplyResources(this.mLabel6, "mLabel6");
            this.mLabel6.Name = "mLabel6";
            // 
            // mLabel22
            // 
            resources.ApplyResources(this.mLabel22, "mLabel22");
            this.mLabel22.Name = "mLabel22";
            // 
            // mTextDauerUrlaubstag
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.mTextDauerUrlaubstag.Appearance = appearance6;
            resources.ApplyResources(this.mTextDauerUrlaubstag, "mTextDauerUrlaubstag");
            this.mTextDauerUrlaubstag.MaxLength = 50;
            this.mTextDauerUrlaubstag.Name = "mTextDauerUrlaubstag";
            resources.ApplyResources(ultraToolTipInfo8, "ultraToolTipInfo8");
            this.mToolTipManager.SetUltraToolTip(this.mTextDauerUrlaubstag, ultraToolTipInfo8);
            this.mTextDauerUrlaubstag.Validating += new System.ComponentModel.CancelEventHandler(this.mTextDauerUrlaubstag_Validating);
            this.mTextDauerUrlaubstag.Validated += new System.EventHandler(this.mEditorUrlaubsanspruch_AfterExitEditMode);
            // 
            // mLabel24
            // 
            resources.ApplyResources(this.mLabel24, "mLabel24");
            this.mLabel24.Name = "mLabel24";
            // 
            // mLabel18
            // 
            resources.ApplyResources(this.mLabel18, "mLabel18");
            this.mLabel18.Name = "mLabel18";
            // 
            // mLabel25
            // 
            resources.ApplyResources(this.mLabel25, "mLabel25");
            this.mLabel25.Name = "mLabel25";
            // 
            // mLabel19
            // 
            resources.ApplyResources(this.mLabel19, "mLabel19");
            this.mLabel19.Name = "mLabel19";
            // 
            // mLabel20
            // 
            resources.ApplyResources(this.mLabel20, "mLabel20");
            this.mLabel20.Name = "mLabel20";
            // 
            // mLabel21
            // 
            resources.ApplyResources(this.mLabel21, "mLabel21");
            this.mLabel21.Name = "mLabel21";
            // 
            // mToolTipManager
            // 
            this.mToolTipManager.AutoPopDelay = 25000;
            this.mToolTipManager.ContainingControl = this;
            this.mToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
            this.mToolTipManager.ToolTipImage = Infragistics.Win.ToolTipImage.Warning;
            // 
            // SollZeitTotal
            // 
            resources.ApplyResources(this.SollZeitTotal, "SollZeitTotal");
            this.SollZeitTotal.Name = "SollZeitTotal";
            // 
            // SollZeitSonntag
            // 
            resources.ApplyResources(this.SollZeitSonntag, "SollZeitSonntag");
            this.SollZeitSonntag.Name = "SollZeitSonntag";
            // 
            // mComboProgrammWoche
            // 
            this.mComboProgrammWoche._NullIstErlaubt = false;
            this.mComboProgrammWoche.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboProgrammWoche.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboProgrammWoche.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "TWochenprogramm", true));
            this.mComboProgrammWoche.DataSource = this.mBindungWPs;
            this.mComboProgrammWoche.DisplayMember = "Name";
            this.mComboProgrammWoche.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboProgrammWoche, "mComboProgrammWoche");
            this.mComboProgrammWoche.Name = "mComboProgrammWoche";
            this.mComboProgrammWoche.Nullable = false;
            this.mComboProgrammWoche.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.mToolTipManager.SetUltraToolTip(this.mComboProgrammWoche, ultraToolTipInfo1);
            this.mComboProgrammWoche.ValueMember = "Instanz";
            // 
            // SollZeitSamstag
            // 
            resources.ApplyResources(this.SollZeitSamstag, "SollZeitSamstag");
            this.SollZeitSamstag.Name = "SollZeitSamstag";
            // 
            // SollZeitFreitag
            // 
            resources.ApplyResources(this.SollZeitFreitag, "SollZeitFreitag");
            this.SollZeitFreitag.Name = "SollZeitFreitag";
            // 
            // SollZeitDonnerstag
            // 
            resources.ApplyResources(this.SollZeitDonnerstag, "SollZeitDonnerstag");
            this.SollZeitDonnerstag.Name = "SollZeitDonnerstag";
            // 
            // mDropDownFeiertag
            // 
            this.mDropDownFeiertag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownFeiertag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownFeiertag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "AZRegelFeiertag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mDropDownFeiertag.DataSource = this.mBindungTPs;
            this.mDropDownFeiertag.DisplayMember = "Name";
            this.mDropDownFeiertag.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownFeiertag, "mDropDownFeiertag");
            this.mDropDownFeiertag.Name = "mDropDownFeiertag";
            this.mDropDownFeiertag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.mToolTipManager.SetUltraToolTip(this.mDropDownFeiertag, ultraToolTipInfo2);
            this.mDropDownFeiertag.ValueMember = "Instanz";
            // 
            // mComboRegelnMonat
            // 
            this.mComboRegelnMonat._NullIstErlaubt = false;
            this.mComboRegelnMonat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboRegelnMonat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboRegelnMonat.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "AZRegelMonat", true));
            this.mComboRegelnMonat.DataSource = this.mBindungAZRegelnMonat;
            this.mComboRegelnMonat.DisplayMember = "Name";
            this.mComboRegelnMonat.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboRegelnMonat, "mComboRegelnMonat");
            this.mComboRegelnMonat.Name = "mComboRegelnMonat";
            this.mComboRegelnMonat.Nullable = false;
            this.mComboRegelnMonat.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.mToolTipManager.SetUltraToolTip(this.mComboRegelnMonat, ultraToolTipInfo3);
            this.mComboRegelnMonat.ValueMember = "Instanz";
            // 
            // SollZeitMittwoch
            // 
            resources.ApplyResources(this.SollZeitMittwoch, "SollZeitMittwoch");
            this.SollZeitMittwoch.Name = "SollZeitMittwoch";
            // 
            // SollZeitDienstag
            // 
            resources.ApplyResources(this.SollZeitDienstag, "SollZeitDienstag");
            this.SollZeitDienstag.Name = "SollZeitDienstag";
            // 
            // SollZeitMontag
            // 
            resources.ApplyResources(this.SollZeitMontag, "SollZeitMontag");
            this.SollZeitMontag.Name = "SollZeitMontag";
            // 
            // mComboFeiertagskalender
            // 
            this.mComboFeiertagskalender._NullIstErlaubt = false;
            this.mComboFeiertagskalender.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboFeiertagskalender.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboFeiertagskalender.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "TFeiertagsKalender", true));
            this.mComboFeiertagskalender.DataSource = this.mBindungFeiertagsKalender;
            this.mComboFeiertagskalender.DisplayMember = "Name";
            this.mComboFeiertagskalender.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboFeiertagskalender, "mComboFeiertagskalender");
            this.mComboFeiertagskalender.Name = "mComboFeiertagskalender";
            this.mComboFeiertagskalender.Nullable = false;
            this.mComboFeiertagskalender.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.mToolTipManager.SetUltraToolTip(this.mComboFeiertagskalender, ultraToolTipInfo4);
            this.mComboFeiertagskalender.ValueMember = "Instanz";
            // 
            // mComboTPSonntag
            // 
            this.mComboTPSonntag._NullIstErlaubt = false;
            this.mComboTPSonntag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPSonntag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPSonntag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammSonntag", true));
            this.mComboTPSonntag.DataSource = this.mBindungTPs;
            this.mComboTPSonntag.DisplayMember = "Name";
            this.mComboTPSonntag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPSonntag, "mComboTPSonntag");
            this.mComboTPSonntag.Name = "mComboTPSonntag";
            this.mComboTPSonntag.Nullable = false;
            this.mComboTPSonntag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo7, "ultraToolTipInfo7");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPSonntag, ultraToolTipInfo7);
            this.mComboTPSonntag.ValueMember = "Instanz";
            this.mComboTPSonntag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPSamstag
            // 
            this.mComboTPSamstag._NullIstErlaubt = false;
            this.mComboTPSamstag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPSamstag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPSamstag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammSamstag", true));
            this.mComboTPSamstag.DataSource = this.mBindungTPs;
            this.mComboTPSamstag.DisplayMember = "Name";
            this.mComboTPSamstag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPSamstag, "mComboTPSamstag");
            this.mComboTPSamstag.Name = "mComboTPSamstag";
            this.mComboTPSamstag.Nullable = false;
            this.mComboTPSamstag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo9, "ultraToolTipInfo9");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPSamstag, ultraToolTipInfo9);
            this.mComboTPSamstag.ValueMember = "Instanz";
            this.mComboTPSamstag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPDienstag
            // 
            this.mComboTPDienstag._NullIstErlaubt = false;
            this.mComboTPDienstag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPDienstag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPDienstag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammDienstag", true));
            this.mComboTPDienstag.DataSource = this.mBindungTPs;
            this.mComboTPDienstag.DisplayMember = "Name";
            this.mComboTPDienstag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPDienstag, "mComboTPDienstag");
            this.mComboTPDienstag.Name = "mComboTPDienstag";
            this.mComboTPDienstag.Nullable = false;
            this.mComboTPDienstag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo10, "ultraToolTipInfo10");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPDienstag, ultraToolTipInfo10);
            this.mComboTPDienstag.ValueMember = "Instanz";
            this.mComboTPDienstag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPFreitag
            // 
            this.mComboTPFreitag._NullIstErlaubt = false;
            this.mComboTPFreitag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPFreitag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPFreitag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammFreitag", true));
            this.mComboTPFreitag.DataSource = this.mBindungTPs;
            this.mComboTPFreitag.DisplayMember = "Name";
            this.mComboTPFreitag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPFreitag, "mComboTPFreitag");
            this.mComboTPFreitag.Name = "mComboTPFreitag";
            this.mComboTPFreitag.Nullable = false;
            this.mComboTPFreitag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo11, "ultraToolTipInfo11");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPFreitag, ultraToolTipInfo11);
            this.mComboTPFreitag.ValueMember = "Instanz";
            this.mComboTPFreitag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPMontag
            // 
            this.mComboTPMontag._NullIstErlaubt = false;
            this.mComboTPMontag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPMontag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPMontag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammMontag", true));
            this.mComboTPMontag.DataSource = this.mBindungTPs;
            this.mComboTPMontag.DisplayMember = "Name";
            this.mComboTPMontag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPMontag, "mComboTPMontag");
            this.mComboTPMontag.Name = "mComboTPMontag";
            this.mComboTPMontag.Nullable = false;
            this.mComboTPMontag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo12, "ultraToolTipInfo12");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPMontag, ultraToolTipInfo12);
            this.mComboTPMontag.ValueMember = "Instanz";
            this.mComboTPMontag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPDonnerstag
            // 
            this.mComboTPDonnerstag._NullIstErlaubt = false;
            this.mComboTPDonnerstag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPDonnerstag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPDonnerstag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammDonnerstag", true));
            this.mComboTPDonnerstag.DataSource = this.mBindungTPs;
            this.mComboTPDonnerstag.DisplayMember = "Name";
            this.mComboTPDonnerstag.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPDonnerstag, "mComboTPDonnerstag");
            this.mComboTPDonnerstag.Name = "mComboTPDonnerstag";
            this.mComboTPDonnerstag.Nullable = false;
            this.mComboTPDonnerstag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo13, "ultraToolTipInfo13");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPDonnerstag, ultraToolTipInfo13);
            this.mComboTPDonnerstag.ValueMember = "Instanz";
            this.mComboTPDonnerstag.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // mComboTPMittwoch
            // 
            this.mComboTPMittwoch._NullIstErlaubt = false;
            this.mComboTPMittwoch.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTPMittwoch.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTPMittwoch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzerAZModell, "ProgrammMittwoch", true));
            this.mComboTPMittwoch.DataSource = this.mBindungTPs;
            this.mComboTPMittwoch.DisplayMember = "Name";
            this.mComboTPMittwoch.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTPMittwoch, "mComboTPMittwoch");
            this.mComboTPMittwoch.Name = "mComboTPMittwoch";
            this.mComboTPMittwoch.Nullable = false;
            this.mComboTPMittwoch.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            resources.ApplyResources(ultraToolTipInfo14, "ultraToolTipInfo14");
            this.mToolTipManager.SetUltraToolTip(this.mComboTPMittwoch, ultraToolTipInfo14);
            this.mComboTPMittwoch.ValueMember = "Instanz";
            this.mComboTPMittwoch.SelectionChangeCommitted += new System.EventHandler(this.AZRegelDropDownGeändert);
            // 
            // MitarbeiterAZModell
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MitarbeiterAZModell";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MitarbeiterAZModell_FormClosing);
            this.Load += new System.EventHandler(this.MitarbeiterAZModell_Load);
            this.Shown += new System.EventHandler(this.MitarbeiterAZModell_Shown);
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.panel1.ClientArea.ResumeLayout(false);
            this.panel1.ClientArea.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzerAZModell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAZRegelnMonat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungFeiertagsKalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditorUrlaubsanspruch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboGültigAb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerUrlaubstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboProgrammWoche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFeiertag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboRegelnMonat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboFeiertagskalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPSonntag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPSamstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPDienstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPFreitag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPMontag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPDonnerstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTPMittwoch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

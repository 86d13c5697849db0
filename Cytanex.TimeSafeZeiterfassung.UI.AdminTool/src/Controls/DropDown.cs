using System;
using System.Threading;
using Infragistics.Win;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls
{
    /// <summary>
    /// Erbt von UltraCombobox.
    /// Hat ein paar Eigenschaften mehr, die man einfach einstellen kann
    /// </summary>
    [Localizable(true)]
    public class DropDown : UltraComboEditor
    {
        #region Member

        private bool mFreierWertErlaubt;
        private bool mDropDownBreiteAnpassen = true;
        private bool mTextBeiKlickAuswählen = true;
        private bool mAufklapennBeimAktivieren = true;

        /// <summary>
        /// -1 means no selection has been reported yet; On_SelektionGeändert compares against it.
        /// </summary>
        private int  mLetzterIndex = -1;

        #endregion

        #region Konstruktor

        public DropDown()
        {
            _FreierWertErlaubt = false;

            Enter += DropDown_Enter;
        }

        #endregion

        /// <summary>
        /// Should be called once: each call adds another pair of buttons and another click handler,
        /// so one click would then step more than once.
        /// </summary>
        public void AktiviereNavigation()
        {
            EditorButton lButtonSeiteZurück    = new EditorButton("L");
            EditorButton lButtonSeiteVor       = new EditorButton("R");

            // Arrow heinter den verschiedenen Buttons zentrieren
            Appearance lAppearanceSeiteZurück = new Appearance();
            lAppearanceSeiteZurück.ImageHAlign = HAlign.Center;
            lAppearanceSeiteZurück.TextHAlign  = HAlign.Center;
            lAppearanceSeiteZurück.TextVAlign  = VAlign.Middle;
            lButtonSeiteZurück.Appearance = lAppearanceSeiteZurück;
            lButtonSeiteZurück.Text       = "<";
            ButtonsLeft.Add(lButtonSeiteZurück);

            Appearance lAppearanceSeiteVor= new Appearance();
            lAppearanceSeiteVor.ImageHAlign = HAlign.Center;
            lAppearanceSeiteVor.TextHAlign  = HAlign.Center;
            lAppearanceSeiteVor.TextVAlign  = VAlign.Middle;
            lButtonSeiteVor.Appearance    = lAppearanceSeiteVor;
            lButtonSeiteVor.Text          = ">";
            ButtonsRight.Add(lButtonSeiteVor);

            this.EditorButtonClick += DropDown_EditorButtonClick;
        }

        private void DropDown_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // These keys must match the ones given to the buttons in AktiviereNavigation.
            switch(e.Button.Key)
            {
                case "L": SelektiereVorherigenEintrag(); break;
                case "R": SelektiereNächstenEintrag();   break;
            }
        }

        #region Öffentliche Eigenschaften

        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Definiert, ob die Breite des ausgeklappten Teils des Controls dynamisch an den angezeigten Text angepasst werden soll.")]
        public bool _DropDownBreiteAnpassen
        {
            get { return mDropDownBreiteAnpassen; }
            set { mDropDownBreiteAnpassen = value; }
        }


        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Definiert, ein Klick in das Control den Text automatisch selektiert oder nicht.")]
        public bool _TextBeiKlickAuswählen
        {
            get { return mTextBeiKlickAuswählen; }
            set { mTextBeiKlickAuswählen = value; }
        }


        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Definiert, ob das Control gleich aufklappen soll, wenn es aktiviert wird.")]
        public bool _AufklapennBeimAktivieren
        {
            get { return mAufklapennBeimAktivieren; }
            set { mAufklapennBeimAktivieren = value; }
        }

        
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Definiert, ob der Wert auch leer gelassen werden kann")]
        public bool _NullIstErlaubt
        {
            get { return this.Nullable; }
            set { this.Nullable = value; }
        }

        /// <summary>
        /// Falls dieser Wert auf true gesetzt wird, so erlaubt das Control auch die Eingabe
        /// von Werten, die nicht in der Liste der auswählbaren Einträge vorhanden sind.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Definiert, ob auch ein beliebiger freiert Wert eingegeben werden kann")]
        public bool _FreierWertErlaubt
        {
            get { return mFreierWertErlaubt; }
            set { mFreierWertErlaubt = value; }
        }
        #endregion

        #region Private Methoden

        protected void DropDown_Enter(object sender, EventArgs e)
        {
            MaxDropDownItems = 25;

            // If the control is entered by clicking on its text, the caret stays where clicked: no
            // select-all and no automatic opening.
            System.Drawing.Point mousePosition = PointToClient(System.Windows.Forms.Control.MousePosition);
            object lAktuellesElement = this.UIElement.ElementFromPoint(mousePosition);
            if (lAktuellesElement is Infragistics.Win.ImageAndTextUIElement.ImageAndTextDependentTextUIElement)
            {
                return;
            }

            // Wenn der Drop-Down nicht aufklappbar ist, dann soll dieses Control wie ein normales
            // TextBox Control funkioniern. Die Funktionalität die in diesem DropDown-Control implementiert
            // ist, soll wie normales Verhalten sein.
            // Es kommt z.B. zu abenteuerlichen Effekten, wenn das Control nicht ausklappbar ist.
            // Der Text wird dann z.B. zwischendurch sichtbar gelöscht.
            if (base.DropDownStyle == DropDownStyle.DropDownList)
            {
                return;
            }

            if (base.SelectedItem != null &&
                !String.IsNullOrWhiteSpace(base.SelectedItem.DisplayText) &&
                mTextBeiKlickAuswählen)
            {
                base.SelectAll();
            }

            if (!mAufklapennBeimAktivieren) return;

            // Opening is queued on the thread pool so it runs after Enter processing finishes;
            // DropDownThreadSafe marshals it back to the UI thread.
            ThreadPool.QueueUserWorkItem((p) => { DropDownThreadSafe(); });
        }

        /// <summary>
        /// Bewirkt, dass das Dropdown sich auch wieder zurücksetzt.
        /// </summary>
        internal void SetzeZurück()
        {
            // After a reset, the next selection is reported even if its index equals the last
            // reported one.
            mLetzterIndex = -1;
        }

        private delegate void OhneParameter();

        private void DropDownThreadSafe()
        {
            if (InvokeRequired)
            {
                // Invoke blocks the pool thread until this method has run again on the UI thread.
                Invoke(new OhneParameter(DropDownThreadSafe));
                return;
            }

            base.DropDown();
        }

        protected override void OnBeginInit()
        {
            base.OnBeginInit();

            this.Value = null;
        }

        protected override void OnEndInit()
        {
            base.OnEndInit();

            // These run after initialization, so they replace designer values for the same
            // properties, DropDownStyle included.
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            DropDownStyle = DropDownStyle.DropDown;
            LimitToList = false;
            this.ItemNotInList += DropDown_ItemNotInList;

            // -1 sizes the list to its content; 0 keeps it at the control's width.
            if (mDropDownBreiteAnpassen)
            {
                base.DropDownListWidth = -1;
            }
            else
            {
                base.DropDownListWidth = 0;
            }
        }

        /// <summary>
        /// Empty text is accepted as null only if _NullIstErlaubt; other unknown text only if
        /// _FreierWertErlaubt. Otherwise the list opens and focus stays.
        /// </summary>
        private void DropDown_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            if (String.IsNullOrEmpty(Text))
            {
                if (_NullIstErlaubt)
                {
                    this.Value = null;
                    e.RetainFocus = false;
                    return;
                }
            }
            else
            {
                if (_FreierWertErlaubt)
                {
                    e.RetainFocus = false;
                    return;
                }
            }

            base.DropDown();
            e.RetainFocus = true;
        }

        /// <summary>
        /// Both commit and validation report the change; the index check in On_SelektionGeändert
        /// keeps one change from being raised twice.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs args)
        {
            base.OnSelectionChangeCommitted(args);

            On_SelektionGeändert();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);

            // Only a drop-down being left reports: Mono's Close validates every control, and an employee set by code then
            // reported a selection that reset the booking's chosen cost centre.
            if (ContainsFocus) On_SelektionGeändert();
        }

        #endregion

        #region Öffentliche Definitionen

        public delegate void _SelektionGeändertEventHandler(DropDown pQuelle, _SelektionGeändertEventArgs pArgumente);

        public event _SelektionGeändertEventHandler _SelektionGeändert;

        /// <summary>
        /// Raises the event only for a new index that is not negative; a change to no selection is
        /// recorded but raises nothing.
        /// </summary>
        protected virtual void On_SelektionGeändert()
        {
            if (base.SelectedIndex == mLetzterIndex)
                return;

            mLetzterIndex = base.SelectedIndex;

            if (this.SelectedIndex < 0)
                return;

            if (_SelektionGeändert == null)
                return;

            _SelektionGeändertEventArgs lArgs = new _SelektionGeändertEventArgs();

            _SelektionGeändert(this, lArgs);
        }
        
        public class _SelektionGeändertEventArgs : EventArgs
        {

        }

        /// <summary>
        /// Selektiert den vorherigen Eintrag, in der Liste der verfügbaren Werte.
        /// Falls kein Eintrag aktiv ist, dann wird der letzter Eintrag in der Liste
        /// der verfügbaren Werte ausgewählt.
        /// </summary>
        public void SelektiereVorherigenEintrag()
        {
            // On the first item or with no selection, the selection wraps to the last item.
            if (this.SelectedIndex <= 0)
            {
                this.SelectedIndex = this.Items.Count - 1;
            }
            else
            {
                this.SelectedIndex = this.SelectedIndex - 1;
            }

            // Raised directly instead of relying on OnSelectionChangeCommitted or OnValidated.
            On_SelektionGeändert();

        }

        /// <summary>
        /// Selektiert den nächsten Eintrag, in der Liste der verfügbaren Werte.
        /// Falls kein Eintrag aktiv ist, dann wird der erste Eintrag in der Liste
        /// der verfügbaren Werte ausgewählt.
        /// </summary>
        public void SelektiereNächstenEintrag()
        {
            // On the last item the selection wraps to the first; with no selection, both branches
            // give index 0.
            if (this.SelectedIndex >= this.Items.Count - 1)
            {
                this.SelectedIndex = 0;
            }
            else
            {
                this.SelectedIndex = this.SelectedIndex + 1;
            }

            On_SelektionGeändert();
        }

        #endregion
    }
}

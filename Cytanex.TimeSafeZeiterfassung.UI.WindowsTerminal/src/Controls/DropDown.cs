using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls {
    /// <summary>
    /// Erweert einen "Infragist.ComboBox" um ein paar Features.
    /// </summary>
    [Localizable(true)]
    public class DropDown : UltraComboEditor {
        #region _DropDownBreiteAnpassen Eigenschaft
        /// <summary> Breite der Drop-Down Liste (bzw. der Popup-List) dynamisch angepasst werden soll. </summary>
        [Browsable(true), DefaultValue(true), Description("Definiert, ob die Breite des ausgeklappten Teils des Controls dynamisch an den angezeigten Text angepasst werden soll.")]
        public bool _DropDownBreiteAnpassen {
            get { return mDropDownBreiteAnpassen; }
            set { mDropDownBreiteAnpassen = value; }
        }
        private bool mDropDownBreiteAnpassen = true;
        #endregion DropDownBreiteAnpassen

        #region _TextBeiKlickAuswählen Eigenschaft
        /// <summary> Definiert, ob bei "klickt-ins-textfeld" der text automatisch selektiert werden soll. </summary>
        [Browsable(true), DefaultValue(true), Description("Definiert, ein Klick in das Control den Text automatsich selektiert oder nicht.")]
        public bool _TextBeiKlickAuswählen {
            get { return mTextBeiKlickAuswählen; }
            set { mTextBeiKlickAuswählen = value; }
        }
        private bool mTextBeiKlickAuswählen = true;
        #endregion _TextBeiKlickAuswählen

        #region _NullIstErlaubt Eigenschaft
        /// <summary>
        /// Ist der Wert leer?
        /// </summary>
        [Browsable(true), DefaultValue(true), Description("Definiert, ob der Wert auch leer gelassen werden kann")]
        public bool _NullIstErlaubt {
            // Reflects the editor's Nullable setting.
            get { return Nullable; }
            set {
                // The two settings are coupled. Allowing null lifts the list restriction, and
                // disallowing it forces typed text to match an item.
                Nullable = value;
                LimitToList = !value;
            }
        }
        #endregion _NullIstErlaubt

        #region Werte füllen

        /// <summary>
        /// Beim Initialisieren über den codegenerierten Quellcode die Design-Eigenschaften setzen
        /// </summary>
        protected override void OnBeginInit() {
            base.OnBeginInit();

            // The value is cleared before the designer applies its properties, so initialization
            // starts from an empty selection.
            this.Value = null;
        }

        /// <summary>
        /// Beim Initialisieren über den codegenerierten Quellcode die Design-Eigenschaften setzen
        /// </summary>
        protected override void OnEndInit() {
            base.OnEndInit();

            // These settings run after base.OnEndInit, so they override whatever the designer set
            // for autocomplete, filter mode and style. The ItemNotInList handler is attached on
            // each EndInit.
            this.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            this.DropDownStyle = DropDownStyle.DropDown;
            this.ItemNotInList += new UltraComboEditor.ItemNotInListEventHandler(DropDown_ItemNotInList);

            if (mDropDownBreiteAnpassen) {
                // -1 lets the list widen to fit its entries. 0 keeps it at the editor's width.
                this.DropDownListWidth = -1;
            } else {
                this.DropDownListWidth = 0;
            }
        }

        #endregion


        #region OnAfterEnterEditMode Event

        /// <summary>
        /// Das Event "OnAfterEnterEditMode"
        /// </summary>
        /// <param name="args">System event arguments</param>
        protected override void OnAfterEnterEditMode(EventArgs args) {
            base.OnAfterEnterEditMode(args);

            // Wenn die Dropdown-Liste geöffnet wird, ohne in Eingabemodus zu sein.
            // dann wird die hier nicht aufgerufen.
            if (DropDownStyle == DropDownStyle.DropDownList) {
                return;
            }

            // Text selektieren
            if (SelectedItem != null && !string.IsNullOrWhiteSpace(SelectedItem.DisplayText) && mTextBeiKlickAuswählen) {
                SelectAll();
            }
        }

        #endregion OnAfterEnterEditMode

        #region ItemNotInList Event

        /// <summary>
        /// Behandelt das Event "ItemNotInList"
        /// </summary>
        private void DropDown_ItemNotInList(object sender, ValidationErrorEventArgs e) {
            // undokumentiert: null-behandlung!
            if (Nullable) {
                // Text ist leer; wert darf aber leer sein (null) -> Wert auf null setzen
                if (string.IsNullOrEmpty(Text)) {
                    // Empty text is accepted as null only when null is allowed, and focus may then
                    // leave the control.
                    Value = null;
                    e.RetainFocus = false;
                    return;
                } else if (LimitToList) {
                    // nothin selected -> dropdown
                    DropDown();
                    e.RetainFocus = true;
                }
            } else {
                // When null is not allowed, even empty text keeps focus and opens the list.
                DropDown();
                e.RetainFocus = true;
            }
        }

        #endregion ItemNotInList

        #region SelektionGeändert Event

        /// <summary>
        /// Argumente des SelektionGeändert-Events
        /// </summary>
        public class _SelektionGeändertEventArgs : EventArgs {

        }

        /// <summary>
        /// Handler des SelektionGeändert-Events
        /// </summary>
        /// <param name="pQuelle">Quell-Objekt</param>
        /// <param name="pArgumente">Event-Argumente</param>
        public delegate void _SelektionGeändertEventHandler(DropDown pQuelle, _SelektionGeändertEventArgs pArgumente);

        /// <summary>
        /// Event bei Änderung der Selektion
        /// </summary>
        public event _SelektionGeändertEventHandler _SelektionGeändert;

        /// <summary>
        /// Das Event "OnSelektionGeändert"
        /// </summary>
        protected virtual void On_SelektionGeändert() {
            // Wenn der Index sich nicht geändert hat muss das Event auch nicht sein
            if (SelectedIndex == mLetzterIndex) {
                // Both SelectionChangeCommitted and Validated call this method. The index check
                // makes one change raise _SelektionGeändert only once.
                return;
            }
            mLetzterIndex = SelectedIndex;

            if (_SelektionGeändert == null) {
                // Nicht aufrufen
                return;
            }

            _SelektionGeändertEventArgs args = new _SelektionGeändertEventArgs();
            _SelektionGeändert(this, args);
        }

        /// <summary> Der Index wurde beim letzten Update der aktuellen Selektion abgespeichert </summary>
        private int mLetzterIndex = -1;

        /// <summary>
        /// Das Event "OnSelectionChangeCommitted"
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs args) {
            base.OnSelectionChangeCommitted(args);

            On_SelektionGeändert();
        }

        /// <summary>
        /// Das Event "OnValidated"
        /// </summary>
        protected override void OnValidated(EventArgs e) {
            base.OnValidated(e);

            On_SelektionGeändert();
        }
        #endregion SelektionGeändert Event

        #region Eigenschaft "_SelektierterEintrag"

        /// <summary>
        /// Der gewählte Eintrag
        /// </summary>
        public object _SelektiererEintrag {
            get {
                if (SelectedItem == null) {
                    return null;
                }

                return SelectedItem.DataValue;
            }

            set {
                // Keine Verbindung?
                if (value == null) {
                    // null clears the selection. The line below then assigns whatever
                    // FindByDataValue returns for it.
                    SelectedIndex = -1;
                }

                // Datenwert zuordnen
                SelectedItem = ValueList.FindByDataValue(value);
                // Syncing the index here keeps a selection set from code from firing
                // _SelektionGeändert on the next validation.
                mLetzterIndex = SelectedIndex;
            }
        }
        #endregion

        #region Eigenschaft _AutoSuggestFilterMode

        /// <summary>
        /// When true, typed text that leaves exactly one matching entry selects that entry and
        /// moves focus on.
        /// </summary>
        [Browsable(true), DefaultValue(false), Description("Ersten Treffer bei der Suche automatisch auswählen?")]
        public bool _SelektiereTrefferAutomatisch {
            get;
            set;
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);

            // Suchtextfeld wird komplett ignoriert...
            if (!_SelektiereTrefferAutomatisch) {
                return;
            }

            // An existing selection means the text already names an item, so no search is done.
            if (SelectedIndex >= 0) {
                // nichts ändern
                return;
            }

            // Es wird ein Eintrag gesucht aber kein ausgewählt -> Suchergebnis bewerten

            // Filter anwenden
            IEnumerable<ValueListItem> lSuchergebnis;
            // Default is treated like Contains. Matching ignores case: typing "com" matches "COM3"
            // under Contains, but "om" only matches under Contains, not StartsWith.
            switch (AutoSuggestFilterModeResolved) {
                case AutoSuggestFilterMode.Default:
                case AutoSuggestFilterMode.Contains:
                    // nach Teilstring suchen
                    lSuchergebnis = from ValueListItem x in Items.All
                                    where x.DisplayText
                                              .ToLowerInvariant()
                                              .Contains(Text.ToLowerInvariant())
                                    select x;
                    break;
                case AutoSuggestFilterMode.StartsWith:
                    // nach Teilstring am Anfang suchen
                    lSuchergebnis = from ValueListItem x in Items.All
                                    where x.DisplayText
                                              .ToLowerInvariant()
                                              .StartsWith(Text.ToLowerInvariant())
                                    select x;
                    break;
                default:
                    // Any other filter mode makes every text change throw while automatic
                    // selection is on.
                    throw new NotSupportedException();
            }

            // Count runs the query, and ElementAt below runs it again over the same items.
            switch (lSuchergebnis.Count()) {
                // kein Ergebnis -> Auswahl verwerfen
                case 0:
                    SelectedIndex = -1;
                    break;
                // nur ein Ergebnis -> Auswählen
                case 1: {
                    DroppedDown = false; // Liste wegklappen, bevor wir den Cursor weitersetzen, weil es sonst für die Darstellung buggy wird.

                    
                    SelectedIndex = Items.IndexOf(lSuchergebnis.ElementAt(0));
                    // Focus weitersetzen, weil der User irgendwas gewählt hat
                    // Parent kann bei z.B. Dialogen und Multicontrol-Clients null sein
                    // Damit das SelectNextControl funktioniert müssen die folgenden Felder true sein
                    Parent?.SelectNextControl(this, true, true, true, true);
                }
                    break;
                // mehrere Ergebnisse, aber nicht eindeutig
                default:
                    // With two or more matches the selection stays empty and the list is left as
                    // it is.
                    break;
            }
        }
        #endregion
    }
}

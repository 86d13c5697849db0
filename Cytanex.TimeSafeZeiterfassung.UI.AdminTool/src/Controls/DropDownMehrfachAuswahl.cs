/*
 * A multi-select drop-down built on DropDown. The constructor turns the list into check boxes and
 * makes the editor value come from the checked items. _SetzeAuswahlWerte fills the list from plain
 * values: each value gets a display text from a translator, either one the caller passes or the
 * default, and entries are sorted by that text. Every item created here reports its property
 * changes to CheckBoxGeklickt, which writes all data bindings back, so a bound source follows the
 * checks at once. _MarkierteEinträge reads and sets the checked data values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls
{
    public class DropDownMehrfachAuswahl : DropDown, IDisposable
    {
        #region Private Felder

        private string mTrennzeichen;

        #endregion

        #region Public Eigenschaften

        [Browsable(true)]
        [DefaultValue("; ")]
        [Description("Definiert das Trennzeichen für die Darstellung der in der Auswahl markierten Werte.")]
        public string _Trennzeichen
        {
            get
            {
                return this.CheckedListSettings.ListSeparator;
            }
            set
            {
                mTrennzeichen = value;
                this.CheckedListSettings.ListSeparator = mTrennzeichen;
            }
        }

        [Browsable(true)]
        [Description("Bindbare Liste für die in der Auswahlliste markierten Einträge.")]
        public List<object> _MarkierteEinträge
        {
            get
            {
                // Builds a new list on each read, so changing the returned list does not change
                // any check; assign a list back through the setter instead.
                return CheckedItems.All.Cast<ValueListItem>().Select(lEintrag => lEintrag.DataValue).ToList();
            }

            set
            {
                // A null value leaves all checks as they are, while an empty list unchecks every
                // item. Values that no item holds are ignored, and a match uses Contains, so
                // values must compare equal to the items' DataValue.
                if (value != null)
                {
                    foreach (ValueListItem lListenEintrag in Items)
                    {
                        if (value.Contains(lListenEintrag.DataValue))
                        {
                            lListenEintrag.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            lListenEintrag.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public DropDownMehrfachAuswahl()
        {
            this.DropDownStyle = DropDownStyle.DropDownList;
            this.CheckedListSettings.CheckBoxStyle = CheckStyle.CheckBox;
            this.CheckedListSettings.CheckBoxAlignment = ContentAlignment.MiddleCenter;
            // The editor value is then taken from the checked items, not from the single selected
            // item.
            this.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
            // With this setting, a click anywhere on an item toggles its check, not only a click
            // on the box.
            this.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
        }

        public delegate string Übersetzer(object pAuswahlWert);

        public void _SetzeAuswahlWerte(List<object> pAuswahlWerte, Übersetzer pÜbersetzer = null)
        {
            // Wenn kein Übersetzer angegeben wurde, dann einen einfachen benutzen, um einen Auswahl-Wert in einen Bezeichnungstext umzuwandeln.
            if (pÜbersetzer == null)
            {
                pÜbersetzer = ÜbersetzeAuswahlwert;
            }

            InitialisiereListenEinträge(pAuswahlWerte, pÜbersetzer);
        }

        #endregion

        #region Interface Member

        protected override void Dispose(bool pWirdDisposed)
        {
            base.Dispose(pWirdDisposed);

            if (pWirdDisposed && this.Items != null && this.Items.Count > 0)
            {
                foreach (ValueListItem lEintrag in Items)
                {
                    lEintrag.SubObjectPropChanged -= CheckBoxGeklickt;
                }
            }
        }

        #endregion
        
        #region Private Methoden

        private void InitialisiereListenEinträge(List<object> pAuswahlWerte, Übersetzer pÜbersetzer)
        {
            Items.Clear();

            List<ValueListItem> lNeueEinträge = new List<ValueListItem>();

            foreach (object lAuswahlWert in pAuswahlWerte)
            {
                // A translator that returns null or duplicate texts still works here, but
                // duplicate texts are hard to tell apart in the list.
                string lDisplayText = pÜbersetzer(lAuswahlWert);

                ValueListItem lListItem = new ValueListItem(lAuswahlWert, lDisplayText);
                lListItem.SubObjectPropChanged += CheckBoxGeklickt;

                lNeueEinträge.Add(lListItem);
            }

            // The sort uses the display text, not the value: values 10, 9 and 2 through the
            // default translator appear as "10", "2", "9".
            foreach (ValueListItem lListItem in lNeueEinträge.OrderBy(o => o.DisplayText))
            {
                this.Items.Add(lListItem);
            }
        }

        private void CheckBoxGeklickt(Infragistics.Shared.PropChangeInfo propChange)
        {
            // The change that is reported is not inspected, so any property change on an item
            // pushes the current value to every binding.
            foreach (System.Windows.Forms.Binding lDatenbindung in this.DataBindings)
            {
                lDatenbindung.WriteValue();
            }
        }

        /// <summary>
        /// Default translator: null becomes "&lt;Kein&gt;" and 42 becomes "42".
        /// </summary>
        private static string ÜbersetzeAuswahlwert(object pAuswahlWert)
        {
            if (pAuswahlWert == null)
                return "<Kein>";

            return pAuswahlWert.ToString();
        }

        #endregion
    }
}

/*
 * Base panel for the day-rule detail dialogs, holding the current day program's parameter object
 * in a BindingSource that derived panels bind their controls to. SetzeTagesprogramm must run
 * before the controls show real data. Derived panels call MeldeÄnderung after edits to notify
 * listeners and refresh every binding.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelTagDetailBasis : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The parameter object currently shown; assigned only by SetzeTagesprogramm.
        /// </summary>
        protected Cytanex.TimeSafeZeiterfassung.Common.TPParameter mParameter;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.BindingSource mBindungTPParameter;

        public AZRegelTagDetailBasis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wechselt den Datenkontext.
        /// </summary>
        /// <param name="pTagesprogramm">Das zugrunde liegende Objekt.</param>
        public virtual void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            // pTagesprogramm is dereferenced without a check, so it must not be null.
            this.mParameter = pTagesprogramm._TPParameter;

            // Replacing DataSource rebinds every control of the derived panels to the new object
            // at once.
            this.mBindungTPParameter.DataSource = this.mParameter;
        }

        /// <summary>
        /// Unterstützt den Dirty-Status über die Dialoge hinweg.
        /// </summary>
        public event System.EventHandler _DatenGeändert;

        /// <summary>
        /// Sollte nach jedem Feld gefeuert werden. Führt die Änderungsmeldung bei der Basisklasse aus.
        /// </summary>
        protected virtual void MeldeÄnderung()
        {
            // Nothing is raised when no handler is attached.
            this._DatenGeändert?.Invoke(this, System.EventArgs.Empty);

            // false means the property schema is unchanged, so controls only reread their values,
            // including dependent Enabled states.
            this.mBindungTPParameter.ResetBindings(false);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Window form designer generated code

		/// <summary>
		/// Typing the source as TPParameter lets bindings name its properties before any instance
		/// is assigned.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailBasis));
            this.mBindungTPParameter = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // mBindungTPParameter
            // 
            this.mBindungTPParameter.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.TPParameter);
            // 
            // AZRegelTagDetailBasis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AZRegelTagDetailBasis";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


    }
}

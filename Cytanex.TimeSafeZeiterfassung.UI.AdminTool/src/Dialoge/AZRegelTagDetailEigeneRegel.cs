/*
 * Shows a panel for editing customer-specific rule code in a multi-line editor bound to
 * KundenspezRegelCode through mBindungTPParameter. The toolbar can load a standard template after
 * confirmation, reset the code to an empty variant, or test it by reading KundenspezRegel.
 * MeldeÄnderung is then reported for every click.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public class AZRegelTagDetailEigeneRegel : AZRegelTagDetailBasis
	{
	    public AZRegelTagDetailEigeneRegel()
	    {
	        InitializeComponent();
	        mToolbarEigeneRegel.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
	    }

	    private void mTextKundenSpezCode_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var vCode = mTextKundenSpezCode.Text;
			// The placeholder stops the later \r removal from stripping the \r that
			// Environment.NewLine may add. For example, "a\r\nb" becomes "a" + Environment.NewLine
			// + "b", and a lone \r is dropped.
			vCode = vCode.Replace("\n", "#####NEWLINE#####");
			vCode = vCode.Replace("\r", "");
			vCode = vCode.Replace("#####NEWLINE#####", Environment.NewLine);

			mTextKundenSpezCode.Text = vCode;
		}

		private void mToolbarEigeneRegel_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Neu":
					ErstelleNeueEigeneRegel();
					break;
				case "Löschen":
					LöscheEigeneRegel();
					break;
				case "Prüfen":
					PrüfeEigeneRegel();
					break;
			}

			// This runs for every tool key, including when "Neu" is cancelled and after a check.
			MeldeÄnderung();
		}

		private void ErstelleNeueEigeneRegel()
		{
		    if (Meldungen.ZeigeMeldungAn(ParentForm, Resources.EigeneRegelMeldung , Resources.EigeneRegelTitel,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
		    {
                return;
		    }
		    // The chained assignment gives the parameter and the editor the same template text.
		    mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeStandard;
        }

		private void LöscheEigeneRegel()
		{
            mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeLeer;
        }

		private void PrüfeEigeneRegel()
		{
			try
			{
				// Reading the property is the test itself and its value is unused. Any exception's
				// message is appended to the failure text.
				var vTst = mParameter.KundenspezRegel;
				Meldungen.ZeigeMeldungAn(ParentForm, Resources.CodeOk, Resources.Code,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception e)
			{
				Meldungen.ZeigeMeldungAn(ParentForm, Resources.CodeNichtOk+e.Message, Resources.Code,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

        #region Vom Windows Form Designer generierter Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailEigeneRegel));
            this.mToolbarEigeneRegel = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mTextKundenSpezCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarEigeneRegel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKundenSpezCode)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolbarEigeneRegel
            // 
            this.mToolbarEigeneRegel.DesignerFlags = 1;
            this.mToolbarEigeneRegel.DockWithinContainer = this;
            this.mToolbarEigeneRegel.LockToolbars = true;
            this.mToolbarEigeneRegel.ShowFullMenusDelay = 500;
            this.mToolbarEigeneRegel.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.mToolbarEigeneRegel.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarEigeneRegel.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarEigeneRegel.ToolbarSettings.Appearance = appearance4;
            this.mToolbarEigeneRegel.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Above;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingTop = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            resources.ApplyResources(appearance7, "appearance4");
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources(appearance8, "appearance5");
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.check_32;
            resources.ApplyResources(appearance5, "appearance6");
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarEigeneRegel.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            this.mToolbarEigeneRegel.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarEigeneRegel_ToolClick);
            // 
            // _mTabPageEigeneRegel_Toolbars_Dock_Area_Top
            // 
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top, "_mTabPageEigeneRegel_Toolbars_Dock_Area_Top");
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.Name = "_mTabPageEigeneRegel_Toolbars_Dock_Area_Top";
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // _mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom
            // 
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom, "_mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom");
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.Name = "_mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom";
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // _mTabPageEigeneRegel_Toolbars_Dock_Area_Left
            // 
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left, "_mTabPageEigeneRegel_Toolbars_Dock_Area_Left");
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.Name = "_mTabPageEigeneRegel_Toolbars_Dock_Area_Left";
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // _mTabPageEigeneRegel_Toolbars_Dock_Area_Right
            // 
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right, "_mTabPageEigeneRegel_Toolbars_Dock_Area_Right");
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.Name = "_mTabPageEigeneRegel_Toolbars_Dock_Area_Right";
            this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // mTextKundenSpezCode
            // 
            this.mTextKundenSpezCode.AcceptsReturn = true;
            this.mTextKundenSpezCode.AcceptsTab = true;
            appearance11.FontData.Name = resources.GetString("resource.Name");
            this.mTextKundenSpezCode.Appearance = appearance11;
            this.mTextKundenSpezCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "KundenspezRegelCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextKundenSpezCode, "mTextKundenSpezCode");
            this.mTextKundenSpezCode.Name = "mTextKundenSpezCode";
            this.mTextKundenSpezCode.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.mTextKundenSpezCode.UseAppStyling = false;
            this.mTextKundenSpezCode.WordWrap = false;
            this.mTextKundenSpezCode.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mTextKundenSpezCode_BeforeEnterEditMode);
            // 
            // AZRegelTagDetailEigeneRegel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mTextKundenSpezCode);
            this.Controls.Add(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mTabPageEigeneRegel_Toolbars_Dock_Area_Top);
            this.Name = "AZRegelTagDetailEigeneRegel";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarEigeneRegel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKundenSpezCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        #endregion
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarEigeneRegel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageEigeneRegel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageEigeneRegel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageEigeneRegel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageEigeneRegel_Toolbars_Dock_Area_Top;
        /// <summary>
        /// The Text binding uses OnPropertyChanged, so typed edits reach the binding source right
        /// away.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextKundenSpezCode;
    }
}

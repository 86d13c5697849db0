/*
 * Hosts an ActiveReports section report designer in an admin panel, with Open and Save toolbar
 * buttons and one tracked layout file path in mDateiname. Opening reads an XML layout into a new
 * SectionReport and hands it to the designer. Saving asks for a name, stores it in mDateiname and
 * writes the designer's report through SaveLayout. Activation opens the file dialog until a path
 * is known, and deactivation offers to save unsaved changes to that path. The constructor links
 * the report explorer, property grid and toolbox to the designer once the generated setup has
 * created them.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using static Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm;
using GrapeCity.ActiveReports.Design;
using IComponent = System.ComponentModel.IComponent;
using IDesignerHost = System.ComponentModel.Design.IDesignerHost;
using ToolBase = Infragistics.Win.UltraWinToolbars.ToolBase;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Stellt ein Panel für den Report Designer bereit.
    /// </summary>
    public class PanelBerichtDesigner : PanelBasis
    {
        #region Felder

        /// <summary>
        /// Der vollständige Dateiname
        /// </summary>
        private string mDateiname = "";

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue instanz der <see cref="PanelBerichtDesigner"/> Klasse.
        /// </summary>
        public PanelBerichtDesigner()
        {
            // This must run first because it creates every control the following lines use; before
            // it, those fields are null.
            InitializeComponent();
            // The as cast yields null when the designer's report is not a SectionReport, and the
            // explorer then receives no report.
            mBerichtsExplorer.Report = (IComponent)(mBerichtDesigner.Report as GrapeCity.ActiveReports.SectionReport);
            mBerichtDesigner.PropertyGrid = mObjektEigenschaften;
            // The property grid and toolbox are wired after InitializeComponent, which sets the
            // designer's Toolbox to null.
            mBerichtDesigner.Toolbox = toolbox1;

            // Suppresses the toolbar list context menu, matching the locked, non-customisable
            // toolbar settings.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Aktiviert diese Seite.
        /// </summary>
        public override void Aktivieren()
        {
            // The base activation runs first, so the panel counts as active before the open dialog
            // can appear.
            base.Aktivieren();
            // The open dialog appears on every activation until a file name is set, so cancelling
            // it means being asked again next time.
            if (string.IsNullOrEmpty(mDateiname))
            {
                // If the dialog is cancelled, mDateiname stays empty, and DeAktivieren then skips
                // its save prompt.
                ÖffneLayout();
            }
        }

        /// <summary>
        /// Deaktiviert diese Seite.
        /// </summary>
        public override void DeAktivieren()
        {
            // The prompt appears only after a layout file has been opened or saved, and only if
            // the report reports unsaved changes. Answering No leaves the file untouched and the
            // edits stay in the designer.
            if (!string.IsNullOrEmpty(mDateiname) && ((GrapeCity.ActiveReports.SectionReport)mBerichtDesigner.Report).IsDirty)
            {
                // The message receives only the file name without its folder, so
                // C:\Berichte\Monat.rpx is shown as Monat.rpx.
                if (Meldungen.ZeigeMeldungAn(this.ParentForm, Properties.Resources.PanelBerichtDesignerFrageSpeichern, Path.GetFileName(mDateiname),
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) == DialogResult.Yes)
                {
                    // Writes straight to the current file without the save dialog.
                    SpeichereLayoutInDatei();
                }
            }

            // The base call comes after the prompt so the question is asked while the panel is
            // still active.
            base.DeAktivieren();
        }

        /// <summary>
        /// Dieser Handler wird immer dann aufgerufen, wenn der Benutzer die Aktualisieren-Taste drückt.
        /// </summary>
        protected override void DatenAktualisieren()
        {
        }

        /// <summary>
        /// Bestimmt das Verzeichnis, welches die Berichtsdateien enthält.
        /// </summary>
        /// <returns>Ist der tatsächlich verwendete Pfad gefunden worden, dann wird dieser Pfad zurückgegeben. Ist die Einstellung leer oder der Pfad
        /// ungültig, dann wird auf den Anwendungsordner zurückgegriffen und als Unterordner wird Berichte zurückgegeben.</returns>
        private string BestimmeBerichtsverzeichnis()
        {
            // Directory.Exists returns false for a null, empty or missing path, so all three fall
            // back to the application folder.
            if (Directory.Exists(GlobaleDaten.SystemEinstellungen.SpeicherortBerichtDateien))
            {
                // The configured folder is returned as it is, with no Berichte subfolder appended.
                return GlobaleDaten.SystemEinstellungen.SpeicherortBerichtDateien;
            }
            // For example, an executable in C:\App gives C:\App\Berichte.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Berichte");
        }

        /// <summary>
        /// Handler für das Klicken auf ein Tool in der Toolbar
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys must match the ButtonTool keys created in InitializeComponent; any other
            // key is ignored.
            switch (e.Tool.Key)
            {
                case "Öffnen":
                    ÖffneLayout();
                    break;
                // Save always shows the dialog, even when a file is already tracked; only the
                // prompt on leaving saves without asking for a name.
                case "Speichern":
                    SpeichereLayout();
                    break;
            }
        }

        /// <summary>
        /// Öffnet ein Layout.
        /// </summary>
        private void ÖffneLayout()
        {
            // The folder is set on every call, so the dialog starts in the report folder.
            // RestoreDirectory, set in InitializeComponent, puts the process's current directory
            // back after the dialog closes.
            mDateiÖffnenDialog.InitialDirectory = BestimmeBerichtsverzeichnis();
            if (mDateiÖffnenDialog.ShowDialog(ParentForm) == DialogResult.OK)
            {
                // The chosen name is remembered so later saves, including the prompt on leaving,
                // go to this file.
                mDateiname = mDateiÖffnenDialog.FileName;
                // The using block disposes the reader after the new report has been handed to the
                // designer, which closes the file.
                using (var layoutReader = XmlReader.Create(mDateiname))
                {
                    var report = new GrapeCity.ActiveReports.SectionReport();
                    // The layout is read into a new report, so the designer keeps its current
                    // report if reading throws.
                    report.LoadLayout(layoutReader);
                    // Replacing the report also replaces the object whose IsDirty flag
                    // DeAktivieren checks.
                    mBerichtDesigner.Report = report;
                }
            }
        }

        /// <summary>
        /// Speichert das Layout.
        /// </summary>
        private void SpeichereLayout()
        {
            // Preselects the current file; it is empty before the first open.
            mDateiSpeichernDialog.FileName = mDateiname;
            // InitializeComponent sets OverwritePrompt to false and CreatePrompt to true, so the
            // dialog asks before creating a new file but not before replacing an existing one.
            if (mDateiSpeichernDialog.ShowDialog(ParentForm) == DialogResult.OK)
            {
                // Saving under a new name changes the file the panel tracks from now on.
                mDateiname = mDateiSpeichernDialog.FileName;
                // Cancelling the dialog leaves both mDateiname and the file on disk unchanged.
                SpeichereLayoutInDatei();
            }
        }

        /// <summary>
        /// Speichert dies in die <see cref="mDateiname"/> Datei.
        /// </summary>
        private void SpeichereLayoutInDatei()
        {
            // An existing file with this name is replaced without further confirmation.
            using (var layoutWriter = XmlWriter.Create(mDateiname))
            {
                ((GrapeCity.ActiveReports.SectionReport)mBerichtDesigner.Report).SaveLayout(layoutWriter);
            }
        }

        #endregion

        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        /// <param name="disposing">Whether to dispose managed and unmanaged resources or only unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run, so the check covers a dispose
            // that happens before setup finishes.
            if (disposing && (components != null))
            {
                // Among the members created in InitializeComponent, only the toolbar manager is
                // registered with this container, so disposing it releases the toolbar manager.
                components.Dispose();
            }
            // The base call disposes the child controls in the Controls tree, which includes the
            // designer, explorer, toolbox and property grid.
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBerichtDesigner));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Öffnen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Speichern");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Öffnen");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Speichern");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mBerichtDesigner = new GrapeCity.ActiveReports.Design.Designer();
            this.mObjektEigenschaften = new System.Windows.Forms.PropertyGrid();
            this.toolbox1 = new GrapeCity.ActiveReports.Design.Toolbox.Toolbox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.mBerichtsExplorer = new GrapeCity.ActiveReports.Design.ReportExplorer.ReportExplorer();
            this.mDateiÖffnenDialog = new System.Windows.Forms.OpenFileDialog();
            this.mDateiSpeichernDialog = new System.Windows.Forms.SaveFileDialog();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.Details.Controls.Add(this.splitContainer1);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.mBerichtDesigner);
            this.splitContainer1.Panel1.Controls.Add(this.toolbox1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // mBerichtDesigner
            // 
            resources.ApplyResources(this.mBerichtDesigner, "mBerichtDesigner");
            this.mBerichtDesigner.EnablePreview = false;
            this.mBerichtDesigner.IsDirty = true;
            this.mBerichtDesigner.LockControls = false;
            this.mBerichtDesigner.Name = "mBerichtDesigner";
            this.mBerichtDesigner.PreviewPages = 10;
            this.mBerichtDesigner.PromptUser = false;
            this.mBerichtDesigner.PropertyGrid = this.mObjektEigenschaften;
            this.mBerichtDesigner.ReportPartsDirectory = "D:\\Users\\Benutzer1\\Documents\\GrapeCity Reports Library";
            this.mBerichtDesigner.ReportTabsPanelVisible = true;
            this.mBerichtDesigner.ReportTabsVisible = true;
            this.mBerichtDesigner.ShowDataSourceIcon = false;
            this.mBerichtDesigner.Toolbox = null;
            this.mBerichtDesigner.ToolBoxItem = null;
            // 
            // mObjektEigenschaften
            // 
            resources.ApplyResources(this.mObjektEigenschaften, "mObjektEigenschaften");
            this.mObjektEigenschaften.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.mObjektEigenschaften.Name = "mObjektEigenschaften";
            // 
            // toolbox1
            // 
            resources.ApplyResources(this.toolbox1, "toolbox1");
            this.toolbox1.DesignerHost = null;
            this.toolbox1.Name = "toolbox1";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.mBerichtsExplorer);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.mObjektEigenschaften);
            // 
            // mBerichtsExplorer
            // 
            resources.ApplyResources(this.mBerichtsExplorer, "mBerichtsExplorer");
            this.mBerichtsExplorer.Name = "mBerichtsExplorer";
            this.mBerichtsExplorer.ReportDesigner = this.mBerichtDesigner;
            this.mBerichtsExplorer.VisibleNodes = GrapeCity.ActiveReports.Design.ReportExplorerNodes.Part;
            // 
            // mDateiÖffnenDialog
            // 
            this.mDateiÖffnenDialog.DefaultExt = "rpx";
            resources.ApplyResources(this.mDateiÖffnenDialog, "mDateiÖffnenDialog");
            this.mDateiÖffnenDialog.RestoreDirectory = true;
            // 
            // mDateiSpeichernDialog
            // 
            this.mDateiSpeichernDialog.CreatePrompt = true;
            this.mDateiSpeichernDialog.DefaultExt = "rpx";
            resources.ApplyResources(this.mDateiSpeichernDialog, "mDateiSpeichernDialog");
            this.mDateiSpeichernDialog.OverwritePrompt = false;
            this.mDateiSpeichernDialog.RestoreDirectory = true;
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Above;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnRight;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.filesystem_32;
            resources.ApplyResources(appearance2, "appearance2");
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.diskette_32;
            resources.ApplyResources(appearance3, "appearance3");
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelBerichtDesigner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelBerichtDesigner";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Steuerelementfelder

        private IContainer components;
        /// <summary>
        /// The designer whose Report is swapped on open and written on save; DeAktivieren and
        /// SpeichereLayoutInDatei cast that report to SectionReport.
        /// </summary>
        private Designer mBerichtDesigner;
        private OpenFileDialog mDateiÖffnenDialog;
        private PropertyGrid mObjektEigenschaften;
        /// <summary>
        /// Linked to the designer in InitializeComponent and to its first report in the
        /// constructor; it shows only nodes of the Part kind.
        /// </summary>
        private GrapeCity.ActiveReports.Design.ReportExplorer.ReportExplorer mBerichtsExplorer;
        private SaveFileDialog mDateiSpeichernDialog;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private GrapeCity.ActiveReports.Design.Toolbox.Toolbox toolbox1;
        /// <summary>
        /// Its ToolClick event is routed to mToolbarManager_ToolClick, which chooses the action by
        /// the tool key.
        /// </summary>
        private UltraToolbarsManager mToolbarManager;
        /// <summary>
        /// The four dock areas are where mToolbarManager, which docks within this panel, places its
        /// locked toolbar.
        /// </summary>
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

        #endregion
    }
}

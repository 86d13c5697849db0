using System;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	partial class Hauptfenster
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Hauptfenster));
			var appearance1 = new Infragistics.Win.Appearance();
			var appearance2 = new Infragistics.Win.Appearance();
			var appearance3 = new Infragistics.Win.Appearance();
			mStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			mTimerUhr = new System.Windows.Forms.Timer(components);
			mPanelContainer = new Infragistics.Win.Misc.UltraPanel();
			mPanelHeader = new Infragistics.Win.Misc.UltraPanel();
			mGruppeKopf = new Infragistics.Win.Misc.UltraGroupBox();
			mLabelBereich = new Infragistics.Win.Misc.UltraLabel();
			mPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			mPictureboxFoto = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			mTimeoutTimer = new System.Windows.Forms.Timer(components);
			((System.ComponentModel.ISupportInitialize)(mStatusBar)).BeginInit();
			mPanelContainer.SuspendLayout();
			mPanelHeader.ClientArea.SuspendLayout();
			mPanelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(mGruppeKopf)).BeginInit();
			mGruppeKopf.SuspendLayout();
			this.SuspendLayout();
			// 
			// mStatusBar
			// 
			resources.ApplyResources(this.mStatusBar, "mStatusBar");
			this.mStatusBar.Name = "mStatusBar";
			// 
			// mTimerUhr
			// 
			this.mTimerUhr.Interval = 1000;
			this.mTimerUhr.Tick += new System.EventHandler(this.mTimerUhr_Tick);
			// 
			// mPanelContainer
			// 
			resources.ApplyResources(this.mPanelContainer, "mPanelContainer");
			this.mPanelContainer.Name = "mPanelContainer";
			// 
			// mPanelHeader
			// 
			// 
			// mPanelHeader.ClientArea
			// 
			this.mPanelHeader.ClientArea.Controls.Add(this.mGruppeKopf);
			resources.ApplyResources(this.mPanelHeader, "mPanelHeader");
			this.mPanelHeader.Name = "mPanelHeader";
			// 
			// mGruppeKopf
			// 
			this.mGruppeKopf.ContentPadding.Left = 5;
			this.mGruppeKopf.Controls.Add(this.mLabelBereich);
			this.mGruppeKopf.Controls.Add(this.mPictureBox);
			this.mGruppeKopf.Controls.Add(this.mPictureboxFoto);
			resources.ApplyResources(this.mGruppeKopf, "mGruppeKopf");
			this.mGruppeKopf.Name = "mGruppeKopf";
			// 
			// mLabelBereich
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			this.mLabelBereich.Appearance = appearance1;
			resources.ApplyResources(this.mLabelBereich, "mLabelBereich");
			this.mLabelBereich.Name = "mLabelBereich";
			this.mLabelBereich.Padding = new System.Drawing.Size(5, 0);
			this.mLabelBereich.WrapText = false;
			// 
			// mPictureBox
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.mPictureBox.Appearance = appearance2;
			this.mPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.mPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.mPictureBox, "mPictureBox");
			this.mPictureBox.Image = resources.GetObject("mPictureBox.Image");
			this.mPictureBox.Name = "mPictureBox";
			// 
			// mPictureboxFoto
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.mPictureboxFoto.Appearance = appearance3;
			this.mPictureboxFoto.BorderShadowColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.mPictureboxFoto, "mPictureboxFoto");
			this.mPictureboxFoto.Name = "mPictureboxFoto";
			// 
			// mTimeoutTimer
			// 
			this.mTimeoutTimer.Tick += new System.EventHandler(this.mTimeoutTimer_Tick);
			// 
			// Hauptfenster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mPanelContainer);
			this.Controls.Add(this.mPanelHeader);
			this.Controls.Add(this.mStatusBar);
			this.Name = "Hauptfenster";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hauptfenster_FormClosing);
			this.Load += new System.EventHandler(this.Hauptfenster_Load);
			((System.ComponentModel.ISupportInitialize)(this.mStatusBar)).EndInit();
			this.mPanelContainer.ResumeLayout(false);
			this.mPanelHeader.ClientArea.ResumeLayout(false);
			this.mPanelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGruppeKopf)).EndInit();
			this.mGruppeKopf.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar mStatusBar;
		private System.Windows.Forms.Timer mTimerUhr;
		private Infragistics.Win.Misc.UltraPanel mPanelContainer;
		private Infragistics.Win.Misc.UltraPanel mPanelHeader;
		private Infragistics.Win.Misc.UltraLabel mLabelBereich;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox mPictureBox;
		private System.Windows.Forms.Timer mTimeoutTimer;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox mPictureboxFoto;
		private Infragistics.Win.Misc.UltraGroupBox mGruppeKopf;
	}
}

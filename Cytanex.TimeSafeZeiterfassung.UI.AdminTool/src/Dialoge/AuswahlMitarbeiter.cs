/*
 * Shows a tree with check boxes for picking employees. The root node carries the customer name
 * from the licence. Below it are org units, chosen by Anwendung and by the employees the logged-in
 * user may see for rights. Each unit holds its employees. Zeige sets the state before ShowDialog,
 * because Load reads it to build the tree. On OK, Zeige refills the caller's list from the checked
 * employee nodes. Checking a node passes its state to its children and to every node that holds
 * the same object.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public partial class AuswahlMitarbeiter : Form
	{
		#region Declarations
		/// <summary>
		/// Selects which org-unit filter Load applies.
		/// </summary>
		public enum AnwendungWert
		{
			Personal = 0,
			Mehrfachbuchung = 1,
			FilterZeitkontrolle = 2,
			Einsatzplanung = 3
		}
		/// <summary>
		/// This employee is left out of the tree.
		/// </summary>
		private Guid? mMitarbeiterQuelleID;
		/// <summary>
		/// The caller's list. Load uses it to pre-check nodes. Zeige clears and refills the same
		/// instance on OK.
		/// </summary>
		private List<TBenutzer> mSelektierteMitarbeiter;
		private TSZDB mDB;
		private bool mNurAktiveAnzeigen;
		/// <summary>
		/// Set while nodes are being synchronized, so the check changes made there do not start the
		/// handler again.
		/// </summary>
		private bool mUnterdrückeAfterCheck;

		#endregion

		private AuswahlMitarbeiter()
		{
			InitializeComponent();
		}

		public AnwendungWert Anwendung
		{
			get;
			private set;
		}

		#region Static Functions
		internal static System.Windows.Forms.DialogResult Zeige(
			Form pBesitzer,
			TSZDB pDB,
			AnwendungWert pAnwendung,
			Guid? pMitarbeiterQuelleID,
			bool pNurAktiveAnzeigen,
			ref List<TBenutzer> pSelektierteMitarbeiter)
		{
			using (AuswahlMitarbeiter lDialog = new AuswahlMitarbeiter())
			{
				lDialog.mDB = pDB;
				lDialog.mMitarbeiterQuelleID = pMitarbeiterQuelleID;
				lDialog.mSelektierteMitarbeiter = pSelektierteMitarbeiter;
				lDialog.Anwendung = pAnwendung;
				lDialog.mNurAktiveAnzeigen = pNurAktiveAnzeigen;
				// Opens the dialog at the current mouse position.
				lDialog.Location = Control.MousePosition;
				
				System.Windows.Forms.DialogResult lResult = lDialog.ShowDialog(pBesitzer);
				if (lResult == System.Windows.Forms.DialogResult.OK)
				{
					// The caller's list is changed only on OK. On cancel it stays as it was.
					pSelektierteMitarbeiter.Clear();
					foreach (TreeNode lKnoten in lDialog.mBaumAnsicht.Nodes)
						lDialog.KnotenAuslesen(lKnoten, ref pSelektierteMitarbeiter);
				}
				return lResult;
			}
		}
		#endregion

		#region private Functions

		/// <summary>
		/// Walks the tree depth first. Only nodes whose Tag is a TBenutzer are collected, so root
		/// and org-unit nodes are skipped. An employee listed under several units is added once
		/// because of the Contains check.
		/// </summary>
		private void KnotenAuslesen(TreeNode pKnoten, ref List<TBenutzer> pSelektierteMitarbeiter)
		{
			foreach (TreeNode lKindKnoten in pKnoten.Nodes)
				KnotenAuslesen(lKindKnoten, ref pSelektierteMitarbeiter);

			if (pKnoten.Checked)
			{
				TBenutzer lMitarbeiter = pKnoten.Tag as TBenutzer;
				if (lMitarbeiter != null)
				{
					if (!pSelektierteMitarbeiter.Contains(lMitarbeiter))
						pSelektierteMitarbeiter.Add(lMitarbeiter);
				}
			}
		}
		#endregion

		#region Control-Events
		private void AuswahlMitarbeiter_Load(object sender, System.EventArgs e)
		{
			mBaumAnsicht.Nodes.Clear();
			TreeNode lTreeNode = mBaumAnsicht.Nodes.Add(Programm.GlobaleDaten.Lizenz.KundenName);
			// The root starts checked and stays checked only while every org unit below it is
			// checked.
			lTreeNode.Checked = true;

			var lBerechtigung = Programm.GlobaleDaten.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung;
			TOrgEinheit lMeineOrgEinheit = Programm.GlobaleDaten.AngemeldeterMitarbeiter.TOrgEinheit;
			
			//Egal welche Filialen den Mitarbeitendenauftrag haben, werden die Mitarbeiter angezeigt, die man wegen der Rechte sehen darf
			List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer> lFuerRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(
				mDB, 
				Programm.GlobaleDaten, 
				Programm.GlobaleDaten.AngemeldeterMitarbeiter
			);
			List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit> lAlleOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB, null);
			List<TOrgEinheit> lOrgEinheiten;
			switch (this.Anwendung)
			{
				case AnwendungWert.Personal:
					lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB, null);
					lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenPersonal(lOrgEinheiten, lFuerRechteRelevanteMitarbeiter);
					break;
				case AnwendungWert.Mehrfachbuchung:
					lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lAlleOrgEinheiten, lFuerRechteRelevanteMitarbeiter, true);
					break;
				case AnwendungWert.FilterZeitkontrolle:
					lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lAlleOrgEinheiten, lFuerRechteRelevanteMitarbeiter, false);
					break;
				case AnwendungWert.Einsatzplanung:
					lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenEinsatzplanung(lAlleOrgEinheiten, lFuerRechteRelevanteMitarbeiter);
					break;
				default:
					// Any value outside the four enum members throws an exception.
					throw new NotSupportedException();
			}
			foreach (TOrgEinheit lOrgEinheit in lOrgEinheiten.OrderBy(o => o.Pfad))
			{
				TreeNode lOrgEinheitKnoten = lTreeNode.Nodes.Add(lOrgEinheit.NameEingerückt);
				lOrgEinheitKnoten.Tag = lOrgEinheit;
				lOrgEinheitKnoten.Collapse();
				lOrgEinheitKnoten.Checked = true;
				// Active employees come first, then the rest in _Sortierung order.
				foreach (TBenutzer lMitarbeiter in lOrgEinheit.Mitarbeiter.OrderByDescending(lMA => lMA.Aktiv).ThenBy(lMA => lMA._Sortierung))
				{
					if (mNurAktiveAnzeigen && !lMitarbeiter.Aktiv)
						continue;
					// Leaves out the source employee, so it cannot pick itself.
					if (lMitarbeiter.Id == mMitarbeiterQuelleID)
						continue;
					TreeNode lMitarbeiterKnoten = lOrgEinheitKnoten.Nodes.Add(lMitarbeiter._Name);
					lMitarbeiterKnoten.Tag = lMitarbeiter;
					lMitarbeiterKnoten.Collapse();
					lMitarbeiterKnoten.Checked = mSelektierteMitarbeiter.Any(o => o.Id == lMitarbeiter.Id);
					// A unit stays checked only if all of its employees are checked. If 2 of 3 are
					// checked, the unit is unchecked. It is expanded as soon as any employee is
					// checked.
					lOrgEinheitKnoten.Checked &= lMitarbeiterKnoten.Checked;
					if (lMitarbeiterKnoten.Checked)
						lOrgEinheitKnoten.Expand();
				}
				if (lOrgEinheitKnoten.Nodes.Count <= 0)
					lOrgEinheitKnoten.Checked = false;
				lTreeNode.Checked &= lOrgEinheitKnoten.Checked;
			}
			lTreeNode.Expand();
			// The handler is attached only after the tree is built. Otherwise the Checked values
			// set while building would already spread to children and to synchronized nodes.
			mBaumAnsicht.AfterCheck += new TreeViewEventHandler(mBaumAnsicht_AfterCheck);
		}

		/// <summary>
		/// Each child's Checked change raises this event again while the flag is still false, so
		/// the new state passes down the whole subtree. Only the later synchronization runs with
		/// the flag set.
		/// </summary>
		void mBaumAnsicht_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (this.mUnterdrückeAfterCheck)
				return;
			//Setze bei allen Unterknoten denselben Status wie beim gecheckten Knoten.
			foreach (TreeNode lKindKnoten in e.Node.Nodes)
				lKindKnoten.Checked = e.Node.Checked;

			try
			{
				this.mUnterdrückeAfterCheck = true;
				//Synchronisiere alle identischen Einträge in allen anderen Knoten mit dem aktuellen Status.
				SynchronisiereIdentischeEinträgeRekursiv(e.Node, this.mBaumAnsicht.Nodes);
			}
			finally
			{
				this.mUnterdrückeAfterCheck = false;
			}
		}

		/// <summary>
		/// Compares Tag by reference. The same TBenutzer or TOrgEinheit object under several
		/// parents therefore gets one common state, and the changed node matches itself.
		/// </summary>
		private void SynchronisiereIdentischeEinträgeRekursiv(TreeNode pVorgabeKnoten, TreeNodeCollection pKnotenListe)
		{
			foreach (TreeNode lKnoten in pKnotenListe)
			{
				if (pVorgabeKnoten.Tag == lKnoten.Tag)//Zeiger auf dasselbe Objekt
					lKnoten.Checked = pVorgabeKnoten.Checked;
				SynchronisiereIdentischeEinträgeRekursiv(pVorgabeKnoten, lKnoten.Nodes);
			}
		}
		#endregion
	}
}

/*
 * Supplies the header bar with the signed-in user's name and picture, the current language and the
 * version, and carries out the header's actions. Those actions are switching language by reloading
 * the page with a Sprache query parameter, opening the password dialog, and collapsing or
 * expanding the menu. A view assigns Geändert, which is raised after the menu state flips so the
 * view can redraw.
 */
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortÄndernDialog;
using Microsoft.AspNetCore.WebUtilities;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.HeaderNavigation
{
    public class HeaderNavModell : IDisposable
    {
        private IDialogService mDialogService;
        private TSZKontext mKontext;
        TSZStrings Strings;
        /// <summary>
        /// Cache for BenutzerBildAlsBase64: null means not yet computed, an empty string means
        /// computed with no picture.
        /// </summary>
        private string mBenutzerBildAlsBase64;
        private Microsoft.AspNetCore.Components.NavigationManager mNavManager;

        /// <summary>
        /// Raised by MenuUmschalten after the state changes. Being a single Action property,
        /// assigning it replaces any earlier handler instead of adding one.
        /// </summary>
        public Action Geändert { get; set; }

        public HeaderNavModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Microsoft.AspNetCore.Components.NavigationManager pNavManager, bool pAufAnonymerSeite = false)
        {
            this.mKontext = pKontext;
            this.Strings = pStrings;
            this.mDialogService = pDialogService;
            IstSeiteAnonym = pAufAnonymerSeite;
            this.mNavManager = pNavManager;
        }

        /// <summary>
        /// Starts expanded; within this class only MenuUmschalten flips it.
        /// </summary>
        public bool MenuAufgeklappt { get; set; } = true;

        public void Dispose()
        {
        }

        /// <summary>
        /// Liefert den aktuell angemeldeten Benutzer.
        /// </summary>
        public Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer Mitarbeiter
        {
            get
            {
                // The null-conditional only guards mKontext: with no context the result is null,
                // and the properties below then yield null or false.
                return mKontext?.GD.AngemeldeterMitarbeiter;
            }
        }

        /// <summary>
        /// Liefert den true, wenn das Bild des aktuell anemdelegten Benutzers vorhanden ist.
        /// </summary>
        public bool BenutzerBildVorhanden
        {
            get
            {
                // True only when the whole chain from user over TBenutzerPassbild to its bytes is
                // non-null; an empty byte array still counts as present.
                return (this.Mitarbeiter?.TBenutzerPassbild?.passbildBytes != null);
            }
        }

        /// <summary>
        /// Liefert den Namen des aktuell angemeldeten Mitarbeiters.
        /// </summary>
        public string MitarbeiterAnzeigeName
        {
            get
            {
                return (this.Mitarbeiter?._Name);
            }
        }

        /// <summary>
        /// Liefert das Bild des aktuell angemeldeten Mitarbeiters (base64-kodiert).
        /// </summary>
        public string BenutzerBildAlsBase64
        {
            get
            {
                // Computed on first read and then kept for the lifetime of this model, so a
                // picture added or changed later is not picked up; an empty result is cached too.
                if (mBenutzerBildAlsBase64 == null)
                {
                    var bild = this.Mitarbeiter?.TBenutzerPassbild?.passbildBytes;

                    if (bild == null)
                        mBenutzerBildAlsBase64 = String.Empty;
                    else
                    {
                        // The bytes go through SkaliereBildAufMaximaleGrösse with 40 before they
                        // are encoded.
                        bild = BcBitmaps.SkaliereBildAufMaximaleGrösse(bild, 40);
                        // The data-URI prefix lets the string be used directly as an image source;
                        // it always declares JPEG, whatever format the scaled bytes have.
                        mBenutzerBildAlsBase64 = "data:image/jpeg;base64," + Convert.ToBase64String(bild);
                    }
                }

                return mBenutzerBildAlsBase64;
            }
        }

        /// <summary>
        /// Liefert den true, wenn diese Seite anonym aufgerufen wird.
        /// </summary>
        public bool IstSeiteAnonym { get; }

        public string AktuelleSprache
        {
            // Follows whatever culture the injected strings object carries in Kultur.
            get { return Strings.Kultur.DisplayName; }
        }

        public void SetzeKultur(String pSprache)
        {
            Uri myUri = new Uri(mNavManager.Uri);
            // GetLeftPart(UriPartial.Path) keeps scheme, host and path but drops query and
            // fragment, so other query parameters are lost and Sprache ends up the only one: a
            // page ending in /zeiten?monat=3 with pSprache "en" becomes /zeiten?Sprache=en.
            string pageWithoutQueryString = myUri.GetLeftPart(UriPartial.Path);
            var newUrl = QueryHelpers.AddQueryString(pageWithoutQueryString, new Dictionary<string, string>
                    {
                        { "Sprache", pSprache },
                    });
            // forceLoad makes the browser load the page anew instead of routing inside the running
            // app, so the whole page is rebuilt with the new Sprache parameter.
            mNavManager.NavigateTo(newUrl, forceLoad: true);
        }

        public async Task ÄnderePasswort()
        {
            var mod = new PasswortÄndernDialogModell(mKontext);

            // ÖffneDialog gets the dialog service, a selector naming the dialog member that
            // receives the model, and the model built on the same context.
            var r = await Dialoge.ÖffneDialog<PasswortÄndernDialog.PasswortÄndernDialog, PasswortÄndernDialogModell>(mDialogService, x => x.mModell, mod);
        }

        public String Version
        {
            get
            {
                // Read from the static Program.WebclientVersion, so every instance shows the same
                // value.
                return Program.WebclientVersion;
            }
        }

        /// <summary>
        /// Ändert die Anzeige von aufgeklappt auf zuammgeklappt oder umgedreht.
        /// Im zusammengeklappt-Fall werden nur Icons ohne Beschriftung angezeigt.
        /// </summary>
        public void MenuUmschalten()
        {
            this.MenuAufgeklappt = !this.MenuAufgeklappt;

            // The flag is flipped before HatGeändert so handlers already read the new state.
            HatGeändert();
        }

        private void HatGeändert()
        {
            // With no handler assigned, nothing happens.
            Geändert?.Invoke();
        }
    }
}

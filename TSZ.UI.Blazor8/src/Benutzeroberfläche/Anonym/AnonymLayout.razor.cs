/*
 * The anonymous layout's code-behind builds its page model from the injected services when it
 * initializes. It then asks the authentication service whether a user is logged in, and if so
 * calls MeldeBenutzerAbundRufeSeiteAuf on it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using MudBlazor.Utilities;
using System.Net.Http;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anonym
{
    public partial class AnonymLayout
    {
        [Inject] TSZAuthentifizierung mTSZAuthentifizierung { get; set; }
        [Inject] NavigationManager mNavigationManager { get; set; }
        [Inject] IJSRuntime mJSRuntime { get; set; }
        [Inject] IDialogService mDialogService { get; set; }
        [Inject] TSZKontext mKontext { get; set; }
        [Inject] MudTheme TSZTheme { get; set; }
        [Inject] TSZStrings Strings { get; set; }


        [CascadingParameter]
        public HttpAufruf HttpAufruf { get; set; }

        private AnonymLayoutModell ALModell;

        /// <summary>
        /// Routes StateHasChanged through InvokeAsync so that a rerender can be requested safely
        /// from code running outside the renderer's synchronization context.
        /// </summary>
        private void ModellHatGeändert()
        {
            InvokeAsync(StateHasChanged);
        }

        protected override async Task OnInitializedAsync()
        {
            await Task.CompletedTask;

            // The model is created before the login check, so ALModell is set even when a
            // logged-in user is handed off.
            ALModell = new AnonymLayoutModell(mKontext, Strings, mDialogService, mNavigationManager);

            var istBenutzerEingeloggt = mTSZAuthentifizierung.IstBenutzerEingeloggt();
            if (istBenutzerEingeloggt)
            {
                mTSZAuthentifizierung.MeldeBenutzerAbundRufeSeiteAuf();
            }
        }
    }
}

/*
 * Error boundary that renders its child content until an exception is caught. After that it shows
 * the supplied error content followed by a paragraph with the exception message and stack trace,
 * or only a plain heading when no error content is given. Each caught exception goes to the
 * application's central error logging before the base class handles it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein
{
    public class FehlerAnzeige : ErrorBoundary
    {
        [Inject]
        private ILogger<FehlerAnzeige> Logger { get; set; } = null!;

        /// <summary>
        /// C# string concatenation treats null as empty, so with no current exception this yields a
        /// single space.
        /// </summary>
        public string? FehlerInformationen 
            => CurrentException?.Message + " " + CurrentException?.StackTrace;

        private List<Exception> receivedExceptions = new();

        protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
        {
            if (CurrentException == null)
            {
                pBuilder.AddContent(0, ChildContent);
                return;
            }

            if (ErrorContent != null)
            {
                pBuilder.AddContent(1, ErrorContent(CurrentException));
                pBuilder.OpenElement(2, "p");
                pBuilder.AddContent(3, FehlerInformationen);
                pBuilder.CloseElement();
                return;
            }

            pBuilder.AddMarkupContent(4, "<h1>Fehler</h1>");
        }

        protected override Task OnErrorAsync(Exception pException)
        {
            Program.LoggeFehler(pException);
            return base.OnErrorAsync(pException);
        }
    }
}

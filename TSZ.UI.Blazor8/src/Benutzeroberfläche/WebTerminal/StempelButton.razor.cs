/*
 * Renders a large outlined MudButton that shows a stamp function's icon and its BezeichnungDB
 * text, and passes clicks to the parent through Geklickt. The icon bytes are turned into a data
 * URI on every render. Clicks within two seconds of the last accepted click are dropped.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.WebTerminal
{
    public class StempelButton : ComponentBase
    {
        private const string CssScope = "b-t67bdlgdw0";

        /// <summary>
        /// Sequence numbers are fixed literals so Blazor's diffing can match elements across
        /// renders, and reusing or computing them would break that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-auto stempel-button");
            // CssScope is added as a bare attribute with no value on both the wrapper div and the
            // img.
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudButton>(3);
            // The button is disabled whenever IstAktiv is false.
            builder.AddComponentParameter(4, "Disabled", !IstAktiv);
            builder.AddComponentParameter(5, "Size", Size.Large);
            builder.AddComponentParameter(6, "FullWidth", true);
            builder.AddComponentParameter(7, "Variant", Variant.Outlined);
            builder.AddComponentParameter(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
            builder.AddComponentParameter(9, "Class", "py-3");
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(inhalt =>
            {
                inhalt.OpenElement(11, "img");
                inhalt.AddAttribute(12, "src", StempelButtonIconAlsBase64);
                inhalt.AddAttribute(13, "class", "icon-stempelbutton me-1");
                inhalt.AddAttribute(14, CssScope);
                inhalt.CloseElement();
                inhalt.AddMarkupContent(15, "\r\n        ");
                // When Stempelfunktion is null, no label text is shown.
                inhalt.AddContent(16, Stempelfunktion?.BezeichnungDB);
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Wird der StempelButton geklickt, wird dieses Event ausgelöst.
        /// </summary>
        [Parameter] public EventCallback<TStempelFunktion> Geklickt { get; set; }
        [Parameter] public bool IstAktiv { get; set; }

        [Parameter] public TStempelFunktion Stempelfunktion { get; set; }

        /// <summary>
        /// A null Stempelfunktion or null icon bytes gives an empty src. Any bytes are labelled as
        /// JPEG whatever their actual format.
        /// </summary>
        public string StempelButtonIconAlsBase64
        {
            get
            {
                var meinIconBytes = Stempelfunktion?.iconbytes;
                // Gibt es ein Bild?
                if (meinIconBytes == null) return string.Empty;

                var imageBase64String = Convert.ToBase64String(meinIconBytes);
                return "data:image/jpeg;base64," + imageBase64String;
            }
        }

        /// <summary>
        /// This starts at MinValue, so the first click always passes the two-second check.
        /// </summary>
        private DateTime mLetzterClick = DateTime.MinValue;

        private void Click(EventArgs e)
        {
            var sekunden = (DateTime.Now.Subtract(mLetzterClick)).TotalSeconds;
            // For example, a click 1.5 seconds after the last accepted one returns here without
            // updating mLetzterClick, so a burst of rapid clicks never extends the lockout.
            if(sekunden <= 2) return;
            
            // letzten Klick aktualisieren
            this.mLetzterClick = DateTime.Now;
            
            // Ereignis auslösen 
            Geklickt.InvokeAsync(Stempelfunktion);
        }
    }
}

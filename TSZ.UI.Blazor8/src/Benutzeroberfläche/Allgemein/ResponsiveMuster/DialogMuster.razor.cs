/*
 * Renders in code a MudBlazor dialog for editing one DialogDaten record: two string selects with
 * fixed choices for Mitarbeiter and Buchungsart, a Kommentar text field, and Abbrechen and
 * Speichern buttons. Each field's ValueChanged callback writes the new value straight into
 * DialogDaten, so the object is already edited before either button is pressed. Speichern closes
 * the cascaded dialog instance with an Ok result carrying DialogDaten, and Abbrechen cancels it.
 * Sequence numbers are fixed per call site and must stay unique within the builder they are used
 * in.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ResponsiveMuster
{
    public class DialogMuster : ComponentBase
    {
        /// <summary>
        /// Supplied by the enclosing dialog when this component is shown as one; if no ancestor
        /// cascades it, it stays null and both buttons do nothing because of the null-conditional
        /// calls.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance? MudDialog { get; set; }

        /// <summary>
        /// Must be a non-null instance before the first render, since the markup reads its
        /// properties directly; the fields write into it in place, so a caller holding the same
        /// object sees the edits even after Abbrechen.
        /// </summary>
        [Parameter]
        public DialogDatenKlasse DialogDaten { get; set; } = null!;

        private void DialogSpeichern()
        {
            // The Ok result carries the DialogDaten instance that the field callbacks have been
            // editing.
            MudDialog?.Close(DialogResult.Ok(DialogDaten));
        }

        private void DialogAbbrechen()
        {
            MudDialog?.Cancel();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddAttribute(1, "DialogContent", (RenderFragment)(inhalt =>
            {
                inhalt.OpenComponent<MudSelect<string>>(2);
                inhalt.AddComponentParameter(3, "Label", "Mitarbeiter");
                inhalt.AddComponentParameter(4, "Text", DialogDaten.Mitarbeiter);
                inhalt.AddComponentParameter(5, "AnchorOrigin", Origin.BottomCenter);
                inhalt.AddComponentParameter(6, "Value", DialogDaten.Mitarbeiter);
                inhalt.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => DialogDaten.Mitarbeiter = wert));
                inhalt.AddAttribute(8, "ChildContent", (RenderFragment)(eintraege =>
                {
                    // Each AuswahlEintrag call uses two sequence numbers, so the start values step
                    // by three: 9 takes 9 and 10, 12 takes 12 and 13, and no two items overlap.
                    AuswahlEintrag(eintraege, 9, "Anna Beispiel");
                    AuswahlEintrag(eintraege, 12, "Bernd Muster");
                    AuswahlEintrag(eintraege, 15, "Clara Probe");
                    AuswahlEintrag(eintraege, 18, "David Test");
                }));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudSelect<string>>(21);
                inhalt.AddComponentParameter(22, "Label", "Buchungsart");
                inhalt.AddComponentParameter(23, "Text", DialogDaten.Buchungsart);
                inhalt.AddComponentParameter(24, "Value", DialogDaten.Buchungsart);
                inhalt.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => DialogDaten.Buchungsart = wert));
                inhalt.AddAttribute(26, "ChildContent", (RenderFragment)(eintraege =>
                {
                    AuswahlEintrag(eintraege, 27, "Anwesend");
                    AuswahlEintrag(eintraege, 30, "Anwesend Pause");
                    AuswahlEintrag(eintraege, 33, "Home-Office");
                    AuswahlEintrag(eintraege, 36, "Dienstgang");
                }));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudTextField<string>>(39);
                inhalt.AddComponentParameter(40, "Label", "Kommentar");
                inhalt.AddComponentParameter(41, "Text", DialogDaten.Kommentar);
                inhalt.AddComponentParameter(42, "Value", DialogDaten.Kommentar);
                inhalt.AddComponentParameter(43, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => DialogDaten.Kommentar = wert));
                inhalt.CloseComponent();
            }));
            builder.AddAttribute(44, "DialogActions", (RenderFragment)(aktionen =>
            {
                aktionen.OpenComponent<MudButton>(45);
                aktionen.AddComponentParameter(46, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DialogAbbrechen));
                aktionen.AddAttribute(47, "ChildContent", (RenderFragment)(text => text.AddContent(48, "Abbrechen")));
                aktionen.CloseComponent();

                aktionen.OpenComponent<MudButton>(50);
                aktionen.AddComponentParameter(51, "Color", Color.Primary);
                aktionen.AddComponentParameter(52, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DialogSpeichern));
                aktionen.AddAttribute(53, "ChildContent", (RenderFragment)(text => text.AddContent(54, "Speichern")));
                aktionen.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders one MudSelectItem for wert; it occupies sequenz and sequenz + 1, so every caller
        /// must reserve both numbers.
        /// </summary>
        private static void AuswahlEintrag(RenderTreeBuilder builder, int sequenz, string wert)
        {
            builder.OpenComponent<MudSelectItem<string>>(sequenz);
            builder.AddComponentParameter(sequenz + 1, "Value", wert);
            builder.CloseComponent();
        }
    }
}

/*
 * Renders, by hand-built render tree, a MudBlazor dialog with two password entry fields bound to
 * the dialog model's sub-models, an error alert shown while the model holds an error message, and
 * Cancel and Save buttons. Save, or Enter in either field, first reports the model to the parent
 * through mModellChanged. It then asks the model to change the password and closes the dialog with
 * Ok(true) only if that succeeded. At initialization the component hooks the model's Geändert
 * action, so the model's own changes, such as a mismatch message, also reach the parent. Cancel
 * closes the dialog through Cancel.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortEingabefeld;
using TSZ.UI.Blazor8.Logik;
namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortÄndernDialog;

public class PasswortÄndernDialog : ComponentBase
{
    /// <summary>
    /// Supplied by the surrounding MudBlazor dialog; Bestätigen and Zurück use it to end the
    /// dialog.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;
    /// <summary>
    /// Must be set before initialization, because OnInitialized dereferences it to subscribe to
    /// Geändert.
    /// </summary>
    [Parameter] public PasswortÄndernDialogModell mModell { get; set; } = default!;
    [Parameter] public EventCallback<PasswortÄndernDialogModell> mModellChanged { get; set; }
    [Inject] private TSZStrings Strings { get; set; } = null!;
    private MudForm mForm = null!;
    /// <summary>
    /// Decides whether the error alert is rendered; a null, empty or whitespace-only message counts
    /// as no error.
    /// </summary>
    public bool mValidierungsFehlerVorhanden => !string.IsNullOrWhiteSpace(mModell.FehlerMeldung);
    /// <summary>
    /// Kept in sync with the form through the ErrorsChanged callback below, together forming a
    /// manual two-way binding.
    /// </summary>
    private string[] mValidierungsFehler = Array.Empty<string>();
    private bool mValidierungErfolgreich;

    protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
    {
        pBuilder.OpenComponent<MudDialog>(0);
        pBuilder.AddAttribute(1, "DialogContent", (RenderFragment)(lInhalt =>
        {
            lInhalt.OpenComponent<MudForm>(2);
            // The IsValid and IsValidChanged pair copies the form's validity back into
            // mValidierungErfolgreich on each change.
            lInhalt.AddComponentParameter(3, "IsValid", mValidierungErfolgreich);
            lInhalt.AddComponentParameter(4, "IsValidChanged", EventCallback.Factory.Create<bool>(this, lWert => { mValidierungErfolgreich = lWert; }));
            lInhalt.AddComponentParameter(5, "Errors", mValidierungsFehler);
            lInhalt.AddComponentParameter(6, "ErrorsChanged", EventCallback.Factory.Create<string[]>(this, lFehler => { mValidierungsFehler = lFehler; }));
            lInhalt.AddAttribute(7, "ChildContent", (RenderFragment)(lFormular =>
            {
                lFormular.OpenComponent<MudCardContent>(8);
                lFormular.AddAttribute(9, "ChildContent", (RenderFragment)(lKarte =>
                {
                    // Each field receives its own sub-model, so typed text lands directly in the
                    // dialog model; Enter in the field runs Bestätigen just like the Save button.
                    lKarte.OpenComponent<PasswortEingabefeld.PasswortEingabefeld>(10);
                    lKarte.AddComponentParameter(11, "LabelText", Strings["Neues Passwort"]);
                    lKarte.AddComponentParameter(12, "mModell", mModell.NeuesPasswort);
                    lKarte.AddComponentParameter(13, "EnterKlick", (Action)Bestätigen);
                    lKarte.CloseComponent();
                    lKarte.OpenComponent<PasswortEingabefeld.PasswortEingabefeld>(15);
                    lKarte.AddComponentParameter(16, "LabelText", Strings["Neues Passwort"]);
                    lKarte.AddComponentParameter(17, "mModell", mModell.NeuesPasswortBestätigung);
                    lKarte.AddComponentParameter(18, "EnterKlick", (Action)Bestätigen);
                    lKarte.CloseComponent();
                    // Checked on every render, so an error set by ÄnderePasswort appears once the
                    // component re-renders.
                    if (mValidierungsFehlerVorhanden)
                    {
                        lKarte.OpenComponent<MudAlert>(19);
                        lKarte.AddComponentParameter(20, "Severity", Severity.Error);
                        lKarte.AddAttribute(21, "ChildContent", (RenderFragment)(lMeldung =>
                        {
                            lMeldung.AddContent(22, mModell.FehlerMeldung);
                        }));
                        lKarte.CloseComponent();
                    }
                }));
                lFormular.CloseComponent();
            }));
            lInhalt.AddComponentReferenceCapture(23, lReferenz => mForm = (MudForm)lReferenz);
            lInhalt.CloseComponent();
        }));
        pBuilder.AddAttribute(24, "DialogActions", (RenderFragment)(lAktionen =>
        {
            lAktionen.OpenComponent<MudButton>(25);
            lAktionen.AddComponentParameter(26, "Color", Color.Dark);
            // The cast to Action selects the factory overload taking a parameterless handler, so
            // the mouse event arguments are ignored.
            lAktionen.AddComponentParameter(27, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)Zurück));
            lAktionen.AddAttribute(28, "ChildContent", (RenderFragment)(lText =>
            {
                lText.AddContent(29, Strings["Abbrechen"]);
            }));
            lAktionen.CloseComponent();
            lAktionen.OpenComponent<MudButton>(31);
            lAktionen.AddComponentParameter(32, "Color", Color.Success);
            lAktionen.AddComponentParameter(33, "Variant", Variant.Filled);
            lAktionen.AddComponentParameter(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)Bestätigen));
            lAktionen.AddAttribute(35, "ChildContent", (RenderFragment)(lText =>
            {
                lText.AddContent(36, Strings["Speichern"]);
            }));
            lAktionen.CloseComponent();
        }));
        pBuilder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // Geändert is a plain Action property, so += combines this handler with any already
        // assigned.
        mModell.Geändert += ModellHatGeändert;
    }

    private void ModellHatGeändert()
    {
        // The returned task is not awaited, so this method does not wait for the parent's handler.
        mModellChanged.InvokeAsync(mModell);
    }

    public void Bestätigen()
    {
        // Reporting before the attempt lets the parent see the current entries even when
        // ÄnderePasswort fails early without invoking Geändert.
        ModellHatGeändert();
        var lErfolgreich = mModell.ÄnderePasswort();
        // On failure the dialog stays open; an empty password, for example, returns false without
        // any message.
        if (lErfolgreich)
            MudDialog.Close(DialogResult.Ok(true));
    }

    public void Zurück()
    {
        MudDialog.Cancel();
    }
}

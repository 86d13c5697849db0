using MudBlazor;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Ein Knopf eines Dialogs: Text, das Ergebnis, mit dem er den Dialog schliesst, und ob er
    /// gedrückt werden darf (KannAusgeführtWerden wird vor dem Schliessen gefragt).
    /// </summary>
    public class DialogButtonDefinition
    {
        public DialogButtonDefinition(string pText, DialogResult pResultat, Func<bool> pKannAusgeführtWerden = null,
                                      Color pFarbe = Color.Default, Variant variant = Variant.Text, bool pDeaktiviert = false,
                                      bool visible = true)
        {
            Text = pText;
            Resultat = pResultat;
            KannAusgeführtWerden = pKannAusgeführtWerden;
            Farbe = pFarbe;
            Variante = variant;
            Deaktiviert = pDeaktiviert;
            Sichtbar = visible;
        }

        public string Text { get; }

        public DialogResult Resultat { get; }

        public Func<bool> KannAusgeführtWerden { get; }

        public Color Farbe { get; }

        public Variant Variante { get; }

        public bool Deaktiviert { get; }

        public bool Sichtbar { get; }

        /// <summary>
        /// true, wenn der Knopf den Dialog jetzt schliessen darf.
        /// </summary>
        public bool DarfSchliessen() => !Deaktiviert && (KannAusgeführtWerden == null || KannAusgeführtWerden());
    }
}

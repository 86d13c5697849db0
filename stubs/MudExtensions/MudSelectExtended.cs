// Stand-in for MudExtensions' MudSelectExtended<T> (not served by any registry here): a MudBlazor 8 MudSelect<T>
// filled from ItemCollection, with the optional search box above the items and a select-all entry.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace MudExtensions
{
    /// <summary>Where the select-all entry stands.</summary>
    public enum SelectAllPosition
    {
        BeforeSearchBox,
        NextToSearchBox,
        AfterSearchBox
    }

    public class MudSelectExtended<T> : ComponentBase
    {
        [Parameter] public ICollection<T> ItemCollection { get; set; }
        [Parameter] public Func<T, string> ToStringFunc { get; set; }
        [Parameter] public T Value { get; set; }
        [Parameter] public EventCallback<T> ValueChanged { get; set; }
        [Parameter] public IEnumerable<T> SelectedValues { get; set; }
        [Parameter] public EventCallback<IEnumerable<T>> SelectedValuesChanged { get; set; }
        [Parameter] public Func<List<T>, string> MultiSelectionTextFunc { get; set; }
        [Parameter] public EventCallback OnClose { get; set; }
        [Parameter] public string Label { get; set; }
        [Parameter] public Variant Variant { get; set; } = Variant.Text;
        [Parameter] public bool Clearable { get; set; }
        [Parameter] public bool ShrinkLabel { get; set; }
        [Parameter] public bool SelectAll { get; set; }
        [Parameter] public string SelectAllText { get; set; } = "Select all";
        [Parameter] public int MaxHeight { get; set; } = 300;
        /// <summary>
        /// Accepted but never read in this stub, so the select-all entry stands wherever MudSelect
        /// puts it, unlike MudExtensions, which places it by this value.
        /// </summary>
        [Parameter] public SelectAllPosition SelectAllPosition { get; set; } = SelectAllPosition.BeforeSearchBox;
        [Parameter] public string Placeholder { get; set; }
        [Parameter] public bool Dense { get; set; }
        [Parameter] public bool MultiSelection { get; set; }
        [Parameter] public Origin AnchorOrigin { get; set; } = Origin.TopCenter;
        [Parameter] public Margin Margin { get; set; } = Margin.None;
        [Parameter] public bool SearchBox { get; set; }
        [Parameter] public bool SearchBoxClearable { get; set; }
        [Parameter] public bool SearchBoxAutoFocus { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Style { get; set; }
        /// <summary>
        /// Never passed on to the MudSelect in this stub, so it has no effect on the rendered
        /// control.
        /// </summary>
        [Parameter] public Color Color { get; set; } = Color.Default;
        [Parameter] public Color AdornmentColor { get; set; } = Color.Default;
        [Parameter] public string OpenIcon { get; set; } = Icons.Material.Filled.ArrowDropDown;
        [Parameter] public string CloseIcon { get; set; } = Icons.Material.Filled.ArrowDropUp;
        [Parameter] public bool Required { get; set; }
        [Parameter] public bool Error { get; set; }
        [Parameter] public string ErrorText { get; set; }
        [Parameter] public bool Disabled { get; set; }

        private string mSuchtext = string.Empty;
        private MudSelect<T> mSelect;

        private string Text(T pWert) => ToStringFunc != null ? ToStringFunc(pWert) : pWert?.ToString() ?? string.Empty;

        private IEnumerable<T> GefilterteWerte()
        {
            var lWerte = ItemCollection ?? (ICollection<T>)Array.Empty<T>();
            if (!SearchBox || string.IsNullOrWhiteSpace(mSuchtext))
            {
                return lWerte;
            }
            // An item is kept when its display text contains the search text, ignoring case under
            // the current culture; for example, "ber" keeps "Berlin" and "Oberhausen".
            return lWerte.Where(w => Text(w).Contains(mSuchtext, StringComparison.CurrentCultureIgnoreCase));
        }

        private string MehrfachText(List<string> pTexte)
        {
            // The select calls this before it reports the new choice, so its own current choice is read.
            var lSelektiert = (mSelect?.SelectedValues ?? SelectedValues ?? Enumerable.Empty<T>()).ToList();
            return MultiSelectionTextFunc != null
                ? MultiSelectionTextFunc(lSelektiert)
                : string.Join(", ", lSelektiert.Select(Text));
        }

        private async Task SchliesseAsync()
        {
            // Clearing the search text on close means that the next opening shows the full list
            // again.
            mSuchtext = string.Empty;
            await OnClose.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelect<T>>(0);
            builder.AddComponentParameter(1, "Label", Label);
            builder.AddComponentParameter(2, "Variant", Variant);
            builder.AddComponentParameter(3, "Clearable", Clearable);
            builder.AddComponentParameter(4, "ShrinkLabel", ShrinkLabel);
            builder.AddComponentParameter(5, "MaxHeight", MaxHeight);
            builder.AddComponentParameter(6, "Placeholder", Placeholder);
            builder.AddComponentParameter(7, "Dense", Dense);
            builder.AddComponentParameter(8, "MultiSelection", MultiSelection);
            builder.AddComponentParameter(9, "AnchorOrigin", AnchorOrigin);
            builder.AddComponentParameter(10, "Margin", Margin);
            builder.AddComponentParameter(11, "Class", Class);
            builder.AddComponentParameter(12, "Style", Style);
            builder.AddComponentParameter(13, "AdornmentColor", AdornmentColor);
            builder.AddComponentParameter(14, "OpenIcon", OpenIcon);
            builder.AddComponentParameter(15, "CloseIcon", CloseIcon);
            builder.AddComponentParameter(16, "Required", Required);
            builder.AddComponentParameter(17, "Error", Error);
            builder.AddComponentParameter(18, "ErrorText", ErrorText);
            builder.AddComponentParameter(19, "Disabled", Disabled);
            builder.AddComponentParameter(20, "ToStringFunc", (Func<T, string>)Text);
            builder.AddComponentParameter(21, "OnClose", EventCallback.Factory.Create(this, SchliesseAsync));
            if (MultiSelection)
            {
                builder.AddComponentParameter(22, "SelectedValues", SelectedValues);
                builder.AddComponentParameter(23, "SelectedValuesChanged", SelectedValuesChanged);
                builder.AddComponentParameter(24, "MultiSelectionTextFunc", (Func<List<string>, string>)MehrfachText);
                builder.AddComponentParameter(25, "SelectAll", SelectAll);
                builder.AddComponentParameter(26, "SelectAllText", SelectAllText);
            }
            else
            {
                builder.AddComponentParameter(27, "Value", Value);
                builder.AddComponentParameter(28, "ValueChanged", ValueChanged);
            }
            // In this stub the search box is rendered as the first child of the list, so it
            // scrolls with the items inside the MaxHeight area.
            builder.AddComponentParameter(29, "ChildContent", (RenderFragment)(b =>
            {
                if (SearchBox)
                {
                    b.OpenElement(30, "div");
                    b.AddAttribute(31, "class", "px-2");
                    b.AddEventStopPropagationAttribute(32, "onclick", true);
                    b.AddEventStopPropagationAttribute(33, "onkeydown", true);
                    b.OpenComponent<MudTextField<string>>(34);
                    b.AddComponentParameter(35, "Value", mSuchtext);
                    b.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<string>(this, s => mSuchtext = s ?? string.Empty));
                    b.AddComponentParameter(37, "Immediate", true);
                    b.AddComponentParameter(38, "Clearable", SearchBoxClearable);
                    b.AddComponentParameter(39, "AutoFocus", SearchBoxAutoFocus);
                    b.AddComponentParameter(40, "Margin", Margin.Dense);
                    b.AddComponentParameter(41, "Adornment", Adornment.Start);
                    b.AddComponentParameter(42, "AdornmentIcon", Icons.Material.Filled.Search);
                    b.CloseComponent();
                    b.CloseElement();
                }
                foreach (var lWert in GefilterteWerte())
                {
                    b.OpenComponent<MudSelectItem<T>>(50);
                    b.SetKey(lWert);
                    b.AddComponentParameter(51, "Value", lWert);
                    b.CloseComponent();
                }
            }));
            builder.AddComponentReferenceCapture(60, r => mSelect = (MudSelect<T>)r);
            builder.CloseComponent();
        }
    }
}

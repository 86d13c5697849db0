using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using TSZ.UI.Blazor8.Benutzeroberfläche.NavMenu;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
    /// <summary>The site's frame: the page shell (App), the plugins' pages and the menu.</summary>
    [Collection("Blazor")]
    public class SeitenTests
    {
        private readonly BlazorSite mSite;

        public SeitenTests(BlazorSite pSite) => mSite = pSite;

        [Fact]
        public async Task SeiteZeigtBeiAbsturzEineMeldung()
        {
            string lHtml = await mSite.CreateClient().GetStringAsync("/");
            Assert.Contains("id=\"blazor-error-ui\"", lHtml);
        }
    }
}

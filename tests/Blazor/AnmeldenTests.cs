/*
 * Posts the login form with redirects turned off. A right password then shows as a redirect that
 * sets the TimeSafe cookie, and a wrong one as the same page with status 200, the error text and
 * no such cookie.
 */
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>Sign-in through the Razor Page /Anmelden/Login (TSZUserManager checks the web password).</summary>
  [Collection("Blazor")]
  public class AnmeldenTests
  {
    private readonly BlazorSite mSite;

    public AnmeldenTests(BlazorSite pSite) => mSite = pSite;

    private async Task<HttpResponseMessage> Anmelden(string pName, string pPasswort)
    {
      // AllowAutoRedirect is off so the test sees the redirect response itself, with its
      // Set-Cookie header, rather than the page it leads to.
      var lClient = mSite.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
      return await lClient.PostAsync("Anmelden/Login", new FormUrlEncodedContent(new Dictionary<string, string> { ["Anmeldename"] = pName, ["Passwort"] = pPasswort }));
    }

    [Fact]
    public async Task RichtigesPasswortSetztCookie()
    {
      var lAntwort = await Anmelden("anna", "anna");
      Assert.Equal(HttpStatusCode.Redirect, lAntwort.StatusCode);
      Assert.Contains(lAntwort.Headers.GetValues("Set-Cookie"), c => c.StartsWith("TimeSafe="));
    }

    [Fact]
    public async Task FalschesPasswortWirdAbgelehnt()
    {
      var lAntwort = await Anmelden("anna", "falsch");
      Assert.Equal(HttpStatusCode.OK, lAntwort.StatusCode);
      // HttpHeaders.GetValues throws when the header is missing, so Contains is checked before the
      // values are read.
      Assert.False(lAntwort.Headers.Contains("Set-Cookie") && lAntwort.Headers.GetValues("Set-Cookie").Any(c => c.StartsWith("TimeSafe=")));
      Assert.Contains("Benutzername oder Passwort ist falsch.", await lAntwort.Content.ReadAsStringAsync());
    }
  }
}

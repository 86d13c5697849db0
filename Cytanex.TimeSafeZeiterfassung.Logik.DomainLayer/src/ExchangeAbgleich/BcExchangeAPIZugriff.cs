/*
 * Builds OAuth credentials for Exchange Web Services from the system settings, using MSAL's
 * client-credentials flow with a certificate. The certificate is found by the stored thumbprint,
 * and client and tenant IDs come from the same settings. LöscheZertifikat clears both stored
 * certificate values.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;

public static class BcExchangeAPIZugriff
{
    public static void LöscheZertifikat(SystemEinstellungen pSystemEinstellungen)
    {
        pSystemEinstellungen.ExchangeAPIPermissionZertifikatFingerabdruck = null;
        pSystemEinstellungen.ExchangeAPIPermissionZertifikat = null;
    }

    public static OAuthCredentials ErzeugeAPIZugriffCredentials(SystemEinstellungen pSystemeinstellungen)
    {
        // The checks run in order (certificate, then client ID, then tenant ID), and the first
        // missing item throws an ApplicationException naming it.
        var cert = BcZertifikat.SucheZertifikat(pSystemeinstellungen.ExchangeAPIPermissionZertifikatFingerabdruck);
        if (cert == null)
            throw new ApplicationException($"Zertifikat für Exchange-Abgleich mit Fingerabdruck '{pSystemeinstellungen.ExchangeAPIPermissionZertifikatFingerabdruck}' nicht gefunden");
        if (!pSystemeinstellungen.ExchangeAPIPermissionClientID.HasValue)
            throw new ApplicationException("Exchange-API Zugriff Client-ID fehlt");
        if (!pSystemeinstellungen.ExchangeAPIPermissionTenantID.HasValue)
            throw new ApplicationException("Exchange-API Zugriff Tenant-ID fehlt");

        // A new confidential client application is built on every call.
        var app = ConfidentialClientApplicationBuilder.Create(pSystemeinstellungen.ExchangeAPIPermissionClientID.Value.ToString())
            .WithCertificate(cert)
            .WithTenantId(pSystemeinstellungen.ExchangeAPIPermissionTenantID.Value.ToString())
            .Build();

        var scopes = new[] { "https://outlook.office365.com/.default" };
        // Result blocks until the token request finishes, and a failure surfaces as an
        // AggregateException wrapping the MSAL error.
        var token = app.AcquireTokenForClient(scopes).ExecuteAsync().Result.AccessToken;
        return new OAuthCredentials(token);
    }
}

/*
 * Configures Swashbuckle to build two OpenAPI documents, API_V1 and API_V2, from the controllers.
 * Each attribute-routed action goes into one of them by its route prefix, and the documents are
 * served in Swagger 2.0 format through a Swagger UI page that lists both. Both documents carry the
 * same HTML description and a global header-based authorization scheme, so the UI sends the
 * entered Authorization value with every test request. Program calls SwaggerGen when registering
 * services and the other two methods when building the pipeline.
 */
#region Verwendungen

using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.Annotations;
using Swashbuckle.AspNetCore.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;

#endregion

namespace TSZ.UI.Blazor8
{
    internal static class SwaggerAPIConfig
    {
        /// <summary>
        /// HTML shown at the top of each document in the UI; it tells users that the header value
        /// is the word Bearer followed by the WebsecurityID from the server's configuration file.
        /// </summary>
        private const string mBeschreibung =
            "<p><h2>Authorisierung: Der Webservice verlangt einen «Authorization»-Header vom Schema «Bearer WebsecurityID».</h2></p>" +
            "<p>Siehe auch <a href='https://www.support.example/de/support/knowledge-base#entry=KB0577' target='_blank'>KB0577: Programmierschnittstelle der Zeiterfassung</a>" +
            "<br/>Zum Testen öffnen Sie die 'Authorization' und geben als Value bitte 'Bearer XXXXX' ein.<br/>XXXXX ist ihre WebsecurityID, definiert in der Datei 'TimeSafeZeiterfassung.config' des Webservers.</p>";


        internal static void SwaggerKonfig(SwaggerOptions pOptionen)
        {
            // Documents are serialized as Swagger 2.0 instead of OpenAPI 3 JSON.
            pOptionen.OpenApiVersion = OpenApiSpecVersion.OpenApi2_0;
        }

        internal static void SwaggerUIKonfig(SwaggerUIOptions pOptionen)
        {
            // The entered authorization is kept in the browser's local storage and survives page
            // reloads.
            pOptionen.EnablePersistAuthorization();
            pOptionen.DocumentTitle = "TimeSafe Zeiterfassung REST-API";
            // Relative URLs resolve against the UI page, normally /swagger, which gives
            // /swagger/API_V2/swagger.json; the names must match the SwaggerDoc names, and the
            // first entry is the one selected when the UI opens.
            pOptionen.SwaggerEndpoint("API_V2/swagger.json", "API-Version 2 (ab Version 25.2.0)");
            pOptionen.SwaggerEndpoint("API_V1/swagger.json", "API_Version 1");
        }

        internal static void SwaggerGen(SwaggerGenOptions pOptionen)
        {
            var lInfo_v1 = new OpenApiInfo { Title = "TimeSafe Zeiterfassung REST-API", Version = "API_V1", Description = mBeschreibung };
            pOptionen.SwaggerDoc("API_V1", lInfo_v1);
            
            var lInfo_v2 = new OpenApiInfo { Title = "TimeSafe Zeiterfassung REST-API", Version = "API_V2", Description = mBeschreibung };
            pOptionen.SwaggerDoc("API_V2", lInfo_v2);
            
            // Each action goes into at most one document, chosen by its attribute route template:
            // "API/V2/Zeiten" goes only into API_V2. Actions without an attribute route, and
            // templates with any other prefix, appear in neither document, and because StartsWith
            // is case-sensitive, "api/v1/..." is excluded too.
            pOptionen.DocInclusionPredicate((pDokName, pApiBeschreibung) =>
                                            {
                                                var lEndpunkt = pApiBeschreibung.ActionDescriptor.AttributeRouteInfo?.Template;
                                                if (string.IsNullOrEmpty(lEndpunkt))
                                                {
                                                    return false;
                                                }
                                                if(pDokName == "API_V1" && lEndpunkt.StartsWith("API/V1/")) return true;
                                                if(pDokName == "API_V2" && lEndpunkt.StartsWith("API/V2/")) return true;
                                                
                                                return false;
                                            }
                                           );

            // Namenskonflikte bei Models vermeiden => zusätzlich FullNamen nehmen
            pOptionen.CustomSchemaIds(x => x.FullName);

            // Enum values are written inline in each schema that uses them instead of as separate
            // referenced schemas.
            pOptionen.UseInlineDefinitionsForEnums();

            // Lets Swashbuckle annotation attributes on controllers and actions add summaries and
            // other metadata.
            pOptionen.EnableAnnotations();

            #region [ AUTHORIZIATION ]

            // An ApiKey-type scheme in the Authorization header: the UI sends the typed text
            // verbatim, so users must type the Bearer prefix themselves.
            pOptionen.AddSecurityDefinition(
                                            "Bearer",
                                            new OpenApiSecurityScheme
                                            {
                                                Name = "Authorization",
                                                Type = SecuritySchemeType.ApiKey,
                                                Scheme = "Bearer",
                                                BearerFormat = "TimeSafe",
                                                In = ParameterLocation.Header,
                                                Description = "Bearer WebserverSecurityID"
                                            }
                                           );

            // Points back to the definition by its name, so the Id must match the key "Bearer"
            // used above.
            var lReference = new OpenApiSecurityScheme
                             {
                                 Reference = new OpenApiReference
                                             {
                                                 Type = ReferenceType.SecurityScheme,
                                                 Id = "Bearer"
                                             }
                             };

            var lSicherheit = new OpenApiSecurityRequirement();
            lSicherheit.Add(lReference, new List<string>());
            // Added once at the options level, so the requirement applies to every operation in
            // both documents; the empty list means no scopes.
            pOptionen.AddSecurityRequirement(lSicherheit);

            #endregion
        }
    }
}

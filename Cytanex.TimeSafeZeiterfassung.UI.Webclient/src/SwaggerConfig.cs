/*
 * Registers Swagger documentation and its browsable UI on the global Web API configuration, with
 * one API version and a key scheme sent in the Authorization header, so the UI can pass that key
 * along with test calls.
 */
using Swashbuckle.Application;
using System.Web.Http;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  public class SwaggerConfig
  {
    public static void Register()
    {
      string mBeschreibung = "Der Webservice braucht einen «Authorization» Header vom Schema «Bearer WebsecurityID». Siehe auch <a href='https://www.support-portal.example/de/support/knowledge-base#search=KB577&entry=KB577'>KB-Artikel 0577</a> <br/>Zum Testen füllen Sie im Feld 'api_key' bitte 'Bearer XXXXX' ein.<br/> (XXXXX ist ihre WebsecurityID, definiert in der Datei 'TimeSafeZeiterfassung.config')";

      System.Reflection.Assembly thisAssembly = typeof(SwaggerConfig).Assembly;
      
      GlobalConfiguration.Configuration
        .EnableSwagger(_ => {
                         _
                          .SingleApiVersion("V1", " TimeSafe Zeiterfassung REST-API").Description(mBeschreibung);

                         _.PrettyPrint();
                         // The user types the whole header value, including the "Bearer " prefix,
                         // as the description text asks.
                         _.ApiKey("Bearer").Description("Banane1234").Name("Authorization").In("header");
                         // Full type names as schema ids stop same-named classes from different
                         // namespaces from colliding.
                         _.UseFullTypeNameInSchemaIds();
                         // Passing false keeps enum names as declared instead of camel-casing
                         // them.
                         _.DescribeAllEnumsAsStrings(false);
                         // When several actions share a path and HTTP method, only the first
                         // description is documented.
                         _.ResolveConflictingActions(apiDescriptions => apiDescriptions.First());
                       })
        .EnableSwaggerUi(_ => {
                           _.DocumentTitle("TimeSafe Zeiterfassung REST-API");
                           _.DisableValidator();
                           _.DocExpansion(DocExpansion.List);
                           _.EnableDiscoveryUrlSelector();
                           // Uses the same header name as the key scheme, so values entered in the
                           // UI reach the service.
                           _.EnableApiKeySupport("Authorization", "header");
                         });
    }
  }
}

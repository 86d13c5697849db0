/*
 * Starts the web application. It first brings the database up to date and loads the application
 * and system settings into static fields. It then registers services, including cookie
 * authentication with encrypted cookies, a custom user store, MudBlazor, controllers with Swagger,
 * interactive server components with plugin assemblies, and localization, and builds the request
 * pipeline. The static settings must be loaded before the builder is configured, because the
 * cookie, Data Protection and circuit options read them. Finally it optionally starts background
 * services from configuration, hooks a process-wide exception logger and blocks in Run until
 * shutdown.
 */
#region

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Server;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;
using MudBlazor.Services;
using MudExtensions.Services;
using Serilog;
using TSZ.UI.Blazor8.Areas.Anmelden;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.GeoDatenLokalisierung;
using TSZ.UI.Blazor8.Logik;

#endregion

namespace TSZ.UI.Blazor8
{
    public class Program
    {
        #region [ Properties ]

        /// <summary>
        /// Read by the cookie, key-lifetime and circuit configuration, and replaced as a whole by
        /// AktualisiereSystemEinstellungen.
        /// </summary>
        public static SystemEinstellungen SystemEinstellungen;
        public static ApplikationsEinstellungen ApplikationsEinstellungen;
        public static string Anwendungsverzeichnis { get; private set; }
        /// <summary>
        /// Last write time of the application assembly file in ticks, as text; set by
        /// BestimmeBlazorVersion.
        /// </summary>
        public static string BlazorVersionTicks { get; private set; }
        public static string WebclientVersion { get; private set; }
        public static bool DEBUG => false;

        #endregion

        #region [ Variablen ]

        private static WebApplication mApp;

        #endregion

        /// <summary>
        ///     5.3.2.2: Events implementieren
        ///     5.3.2.3: Alle Fehler hier aufgreifen
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);

            BestimmeBlazorVersion();

            ApplikationsEinstellungen = ApplikationsEinstellungen.Lesen();

            // Database updates run before the structure test and before settings are loaded, so
            // both see the updated schema.
            PrüfeDBUpdates();

            TSZDBFunktionen.TesteDBStruktur();
            // Must come before the service registrations below: AddCookieVerschlüsselung reads
            // SystemEinstellungen immediately, and the cookie and circuit option callbacks read it
            // when the options are first resolved.
            AktualisiereSystemEinstellungen();

            var builder = WebApplication.CreateBuilder(args);

            Anwendungsverzeichnis = builder.Environment.ContentRootPath;
            // Plugins are read before Build, and their assemblies are later passed to
            // MapRazorComponents.
            PluginFunktionen.LesePlugins();

            builder.Services.AddHttpContextAccessor();
            builder.Services.AddScoped<HttpAufruf>();
            builder.Services.AddScoped<TSZKontext>();
            builder.Services.AddScoped<TSZStrings>();
            builder.Services.AddScoped<GeoDatenManager>();
            builder.Services.AddTransient<MudBlazor.MudLocalizer, TSZMudBlazorStrings>();
            builder.Services.AddScoped<NavigationLogger>();
            builder.Services.AddScoped<TSZScripts>();
            builder.Services.AddScoped<FortschrittService>();
           
            builder.Services.AddCookieVerschlüsselung();
            builder.Services.ConfigureApplicationCookie(KonfiguriereCookie);
            builder.Services.AddAuthentication();
          
            // AddDefaultIdentity registers its own UserManager only if none exists yet, so these
            // earlier registrations of the custom store and manager take effect.
            builder.Services.AddScoped<IUserStore<TSZUser>, TSZUserStore>();
            builder.Services.AddScoped<UserManager<TSZUser>, TSZUserManager>();
            builder.Services.AddDefaultIdentity<TSZUser>();

            builder.Services.AddScoped<TSZAuthentifizierung>();
           

            builder.Services.AddSwaggerGen(SwaggerAPIConfig.SwaggerGen);
            builder.Services.AddControllers().AddJsonOptions(KonfiguriereJSONOptionen);
            builder.Services.AddEndpointsApiExplorer();

            builder.Services.AddMudServices();
            builder.Services.AddScoped<MudBlazor.IDialogService, MudBlazor.DialogService>();
            builder.Services.AddScoped<MudBlazor.MudTheme, TSZMudTheme>();
            builder.Services.AddMudExtensions();
            
            builder.Services.AddRazorComponents().AddInteractiveServerComponents();
            builder.Services.AddRazorPages(KonfiguriereRazorPages);
            // KonfiguriereBlazor sets DetailedErrors to true and this lambda then overrides it, so
            // detailed circuit errors reach the browser only in Development.
            builder.Services.AddServerSideBlazor(o => { KonfiguriereBlazor(o); o.DetailedErrors = builder.Environment.IsDevelopment(); });
            builder.Services.AddScoped<AuthenticationStateProvider,
                RevalidatingIdentityAuthenticationStateProvider<TSZUser>>();
            builder.Services.AddLocalization();
            // Only registers a configure callback; it runs when the localization options are
            // resolved after Build.
            KonfiguriereLokalisierungsProvider(builder);

            if (builder.Environment.IsDevelopment())
            {
                builder.Logging.AddDebug();
                builder.Logging.AddConsole();
            }

            mApp = builder.Build();

            // Added before UseRequestLocalization, so it sees each request before the culture is
            // resolved.
            mApp.UseMiddleware<TSZ_QueryStringSpracheInCookie>();
            // Resolving the options here runs the callback from
            // KonfiguriereLokalisierungsProvider.
            var lOptions = mApp.Services.GetRequiredService<IOptions<RequestLocalizationOptions>>().Value;
            mApp.UseRequestLocalization(lOptions);

            if (mApp.Environment.IsDevelopment())
            {
                mApp.UseDeveloperExceptionPage();

            }

            // Serilog is configured only after Build; until then the static Log is Serilog's
            // default silent logger and drops what it receives.
            KonfiguriereLogging(builder);

 
                // An unhandled exception re-executes the request at the root path, and
                // AllowStatusCode404Response lets a 404 from that re-execution be sent as the
                // response.
                mApp.UseExceptionHandler(new ExceptionHandlerOptions()
                {
                    ExceptionHandlingPath = "/",
                    AllowStatusCode404Response = true
                });
                // Tells browsers reached over HTTPS to keep using HTTPS for this host.
                mApp.UseHsts();
            
            mApp.UseRouting();
           
            mApp.UseAuthorization();
            mApp.UseAntiforgery();
            mApp.UseEndpoints(endpoints => { endpoints.MapControllers(); });

            mApp.UseSwagger(SwaggerAPIConfig.SwaggerKonfig);
            mApp.UseSwaggerUI(SwaggerAPIConfig.SwaggerUIKonfig);

            mApp.MapControllers();

            
            mApp.UseStaticFiles();
           
           // The plugins' pages are endpoints too, so they open on reload or from a bookmark.
           mApp.MapRazorComponents<App>().AddInteractiveServerRenderMode().AddAdditionalAssemblies(PluginFunktionen.Assemblies.ToArray());
            mApp.MapRazorPages();
            

            // Runs after all routes are mapped and before Run.
            StarteAbgleichdienste(builder.Configuration);

            // FirstChanceException fires for every thrown exception, including ones that are
            // caught later, so LoggeFehler filters the routine cases. It is attached just before
            // Run, so exceptions during startup are not logged through it.
            AppDomain.CurrentDomain.FirstChanceException += (sender, c) =>
            {
                LoggeFehler(c.Exception);
            };

            mApp.Run();
        }

        /// <summary>
        /// Replaces the global Serilog logger with one built from the application configuration and
        /// writes a start entry.
        /// </summary>
        private static void KonfiguriereLogging(WebApplicationBuilder pBuilder)
        {
            var lLogKonfig = new LoggerConfiguration()
                .ReadFrom.Configuration(pBuilder.Configuration);
            Log.Logger = lLogKonfig.CreateLogger();

            Log.Information("TimeSafe gestartet");
        }

        private static void StarteAbgleichdienste(ConfigurationManager pKonfiguration)
        {
            // A missing or unparsable value leaves the flag false. bool.TryParse ignores case and
            // surrounding spaces, so "True" starts the service while "1" does not.
            bool.TryParse(pKonfiguration["ExchangeAbgleichStarten"], out var lStarteExchangeAbgleich);
            if (lStarteExchangeAbgleich)
            {
                ExchangeAbgleichService.Starte();
            }

            bool.TryParse(pKonfiguration["MailversandStarten"], out var lStarteMailversand);
            if (lStarteMailversand)
            {
                MailversandService.Starte();
            }
        }

        /// <summary>
        /// Asks BcDBUpdates, using the system settings of freshly built global data, whether the
        /// database needs an update, and runs the update only in that case.
        /// </summary>
        private static void PrüfeDBUpdates()
        {
            var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten("");
            var lDBUpdateNotwendig = BcDBUpdates.IstDBUpdateNotwendig(lGlobaleDaten.SystemEinstellungen);
            if (lDBUpdateNotwendig)
            {
                BcDBUpdates.DBUpdateDurchführen(lGlobaleDaten);
            }
        }

        /// <summary>
        ///     Aktualisiert alle Systemeinstellungen die überall im System zur Verfügung stehen, und wird jedesmal bei einer
        ///     Änderung aktualisiert.
        ///     Diese sind für die Verschlüsselung (teilweise) notwendig, was bei der Architektur mit virtuellen Files direkt in
        ///     der DB zu Problemen führen kann, wenn diese Einstellungen noch nicht gesetzt sind.
        /// </summary>
        public static void AktualisiereSystemEinstellungen()
        {
            // Reads both setting sources again; the system settings are the cache object of the
            // loaded record, and the database context is disposed right after.
            ApplikationsEinstellungen = ApplikationsEinstellungen.Lesen();

            using (var lTSZDB = TSZDBFunktionen.NeueDB())
            {
                SystemEinstellungen = BcSystemeinstellungen.SystemEinstellungLesen(lTSZDB).SystemEinstellungenCache;
            }
        }

        private static void KonfiguriereJSONOptionen(JsonOptions pOptionen)
        {
            // Deserialization error messages go into model state, so clients see why a request
            // body was rejected.
            pOptionen.AllowInputFormatterExceptionMessages = true;
            // Cycles in object graphs are written as null instead of making serialization fail.
            pOptionen.JsonSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles;
            // A null naming policy keeps property names exactly as declared in C# instead of the
            // default camelCase.
            pOptionen.JsonSerializerOptions.PropertyNamingPolicy = null;
        }

        /// <summary>
        ///     5.5.5.15
        /// </summary>
        /// <param name="pOptionen"></param>
        private static void KonfiguriereCookie(CookieAuthenticationOptions pOptionen)
        {
            // A setting of 14 gives a 14-day cookie; with sliding expiration, a request after more
            // than half that time, for example on day 8, reissues it for another 14 days.
            pOptionen.ExpireTimeSpan = TimeSpan.FromDays(SystemEinstellungen.Cookie_Lebensdauer_Tage);
            pOptionen.SlidingExpiration = true;
            pOptionen.Cookie.Name = "TimeSafe";
            pOptionen.LoginPath = "/Anmelden/Login";
            pOptionen.AccessDeniedPath = "/Nichtauth";
            // Logout uses the same path as the login page.
            pOptionen.LogoutPath = pOptionen.LoginPath;

            // Forbidden requests get a bare 403 status instead of the default redirect to
            // AccessDeniedPath.
            pOptionen.Events.OnRedirectToAccessDenied = ctx =>
            {
               ctx.Response.StatusCode = 403; 
               return Task.CompletedTask;
            };
        }

        private static void BestimmeBlazorVersion()
        {
            // Based on the file timestamp, so each rebuilt assembly produces a new value.
            BlazorVersionTicks = BestimmeReleasedatum(typeof(Program)).Ticks.ToString();
            WebclientVersion = BcSystemeinstellungen.ProgrammVersionMitBeta;
        }

        private static DateTime BestimmeReleasedatum(Type pTyp)
        {
            var lAssembly = Assembly.GetAssembly(pTyp);
            var lDateiInfo = new FileInfo(lAssembly.Location);
            // LastWriteTime is in local time.
            var lDatum = lDateiInfo.LastWriteTime;
            return lDatum;
        }

        private static void KonfiguriereBlazor(CircuitOptions pOptionen)
        {
            pOptionen.DetailedErrors = true;

            var lMaxStunden = SystemEinstellungen.Sitzung_Wiederverbindung_Stunden;
            // Hours come from the settings and five minutes are added: a setting of 2 keeps a
            // disconnected circuit for 2:05:00 so the user can reconnect to it.
            pOptionen.DisconnectedCircuitRetentionPeriod = new TimeSpan(lMaxStunden, 5, 0);
        }

        private static void KonfiguriereRazorPages(RazorPagesOptions pOptionen)
        {
            // Razor pages are looked up under this folder instead of the default /Pages.
            pOptionen.RootDirectory = "/Benutzeroberfläche";
        }

        /// <summary>
        ///     5.5.5.9
        /// </summary>
        /// <param name="pEx"></param>
        internal static void LoggeFehler(Exception pEx)
        {
            // TaskCanceledException ist ein normaler Vorgang und nicht relevant für die Fehlererkennung
            if (pEx is TaskCanceledException)
            {
                return;
            }

            // JS interop calls made after the browser has disconnected throw this, and they are
            // not logged.
            if (pEx is JSDisconnectedException)
            {
                return;
            }

            if (pEx is OperationCanceledException)
            {
                return;
            }

            // XmlSerializer probes for a pre-generated serializer assembly and catches the
            // resulting FileNotFoundException itself, so only its first-chance occurrence arrives
            // here.
            if (pEx is FileNotFoundException lDateiNichtgefundenException &&
                lDateiNichtgefundenException.Message.Contains("XmlSerializers"))
            {
                return;
            }
            
            try
            {
                Log.Error(pEx, "");
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void KonfiguriereLokalisierungsProvider(WebApplicationBuilder pBuilder)
        {
            // Two-letter language codes; every neutral and specific culture of these languages is
            // allowed.
            var lSprachen = new[] { "de", "fr", "en" };
            pBuilder.Services.Configure<RequestLocalizationOptions>(options =>
            {
                // For example, this keeps de, de-CH, de-DE, fr, fr-CH, en-US and so on; the
                // invariant culture has an empty name and is excluded.
                var lCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.NeutralCultures)
                    .Where(c => !string.IsNullOrEmpty(c.Name) && lSprachen.Contains(c.TwoLetterISOLanguageName))
                    .ToList();

                // de-CH is itself in the supported list, because its language is de.
                options.DefaultRequestCulture = new RequestCulture("de-CH");
                options.SupportedCultures = lCultures;
                options.SupportedUICultures = lCultures;

                // Clearing the built-in providers fixes the order: query string first, then the
                // culture cookie, then the browser's Accept-Language header. The first provider
                // that yields a supported culture wins, and otherwise de-CH applies.
                options.RequestCultureProviders.Clear();
                options.RequestCultureProviders.Add(new TSZ_QueryStringRequestCultureProvider());
                options.RequestCultureProviders.Add(new CookieRequestCultureProvider());
                options.RequestCultureProviders.Add(new AcceptLanguageHeaderRequestCultureProvider());
            });
        }
    }
}

// Stand-in for classic Swashbuckle (Swashbuckle.Core 5.x): Swashbuckle.Application, the configuration surface
// (HttpConfiguration.EnableSwagger(...).EnableSwaggerUi(...)) and the routes it registers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    /// <summary>
    /// In this stub the UI page opens operations only for Full, so List renders exactly like None;
    /// Swashbuckle's swagger-ui instead shows each tag's operations as an expanded list for List.
    /// </summary>
    public enum DocExpansion
    {
        None,
        List,
        Full
    }

    public static class HttpConfigurationExtensions
    {
        /// <summary>Registers swagger/docs/{apiVersion} (JSON description) on the configuration's routes.</summary>
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure = null)
        {
            return EnableSwagger(httpConfig, "swagger/docs/{apiVersion}", configure);
        }

        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, string routeTemplate, Action<SwaggerDocsConfig> configure = null)
        {
            var config = new SwaggerDocsConfig();
            configure?.Invoke(config);
            httpConfig.Routes.MapHttpRoute("swagger_docs" + routeTemplate, routeTemplate, null,
                new { apiVersion = @".+" }, new SwaggerDocsHandler(httpConfig, config));
            return new SwaggerEnabledConfiguration(httpConfig, config, routeTemplate);
        }
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration mHttpConfig;
        private readonly SwaggerDocsConfig mDocsConfig;
        private readonly string mDocsRoute;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig, string docsRoute)
        {
            mHttpConfig = httpConfig;
            mDocsConfig = docsConfig;
            mDocsRoute = docsRoute;
        }

        /// <summary>Registers swagger/ui/{*assetPath} (HTML page over the description) and swagger (redirect to it).</summary>
        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure = null)
        {
            EnableSwaggerUi("swagger/ui/{*assetPath}", configure);
        }

        public void EnableSwaggerUi(string routeTemplate, Action<SwaggerUiConfig> configure = null)
        {
            var config = new SwaggerUiConfig();
            configure?.Invoke(config);
            string docsUrl = mDocsRoute.Replace("{apiVersion}", mDocsConfig.Version ?? "v1");
            mHttpConfig.Routes.MapHttpRoute("swagger_ui" + routeTemplate, routeTemplate, null, null,
                new SwaggerUiHandler(mDocsConfig, config, docsUrl));
            string uiIndex = routeTemplate.Replace("{*assetPath}", "index");
            mHttpConfig.Routes.MapHttpRoute("swagger" + routeTemplate, "swagger", null, null, new RedirectHandler(uiIndex));
        }
    }

    public class SwaggerDocsConfig
    {
        internal string Version;
        internal InfoBuilder Info;
        internal bool Pretty;
        internal bool FullTypeNames;
        internal bool EnumsAsStrings;
        internal bool EnumsCamelCase;
        internal Func<IEnumerable<ApiDescription>, ApiDescription> ConflictResolver;
        internal readonly List<ApiKeySchemeBuilder> ApiKeys = new List<ApiKeySchemeBuilder>();

        public InfoBuilder SingleApiVersion(string version, string title)
        {
            Version = version;
            Info = new InfoBuilder(title);
            return Info;
        }

        public void PrettyPrint() { Pretty = true; }

        public ApiKeySchemeBuilder ApiKey(string name)
        {
            var builder = new ApiKeySchemeBuilder(name);
            ApiKeys.Add(builder);
            return builder;
        }

        public void UseFullTypeNameInSchemaIds() { FullTypeNames = true; }

        public void DescribeAllEnumsAsStrings(bool camelCase = true)
        {
            EnumsAsStrings = true;
            EnumsCamelCase = camelCase;
        }

        public void ResolveConflictingActions(Func<IEnumerable<ApiDescription>, ApiDescription> conflictingActionsResolver)
        {
            ConflictResolver = conflictingActionsResolver;
        }
    }

    public class InfoBuilder
    {
        internal readonly string Title;
        internal string Text;

        internal InfoBuilder(string title) { Title = title; }

        public InfoBuilder Description(string description)
        {
            Text = description;
            return this;
        }
    }

    public class ApiKeySchemeBuilder
    {
        internal readonly string SchemeName;
        internal string Text;
        internal string HeaderName;
        internal string Location;

        internal ApiKeySchemeBuilder(string name) { SchemeName = name; }

        public ApiKeySchemeBuilder Description(string description) { Text = description; return this; }
        public ApiKeySchemeBuilder Name(string name) { HeaderName = name; return this; }
        public ApiKeySchemeBuilder In(string apiKeyIn) { Location = apiKeyIn; return this; }
    }

    public class SwaggerUiConfig
    {
        internal string Title = "Swagger UI";
        internal bool ValidatorDisabled;
        internal DocExpansion Expansion = Application.DocExpansion.None;
        internal bool DiscoveryUrlSelector;
        internal string ApiKeyName;
        internal string ApiKeyIn;

        public void DocumentTitle(string title) { Title = title; }
        /// <summary>
        /// Neither this flag nor the one set by EnableDiscoveryUrlSelector is read by the stub's UI
        /// page, so nothing changes on the page, whereas Swashbuckle's swagger-ui drops the
        /// validator badge or adds a selector of discovery URLs.
        /// </summary>
        public void DisableValidator() { ValidatorDisabled = true; }
        public void DocExpansion(DocExpansion docExpansion) { Expansion = docExpansion; }
        public void EnableDiscoveryUrlSelector() { DiscoveryUrlSelector = true; }

        public void EnableApiKeySupport(string name, string apiKeyIn)
        {
            ApiKeyName = name;
            ApiKeyIn = apiKeyIn;
        }
    }
}

// Stand-in for classic Swashbuckle (Swashbuckle.Core 5.x): the Swagger 2.0 generator over Web API's ApiExplorer
// and the message handlers behind the swagger routes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Swashbuckle.Application;
using Swashbuckle.Swagger.Annotations;

namespace Swashbuckle.Swagger
{
    /// <summary>Builds the Swagger 2.0 document of all actions the ApiExplorer finds.</summary>
    public class SwaggerGenerator
    {
        /// <summary>
        /// Builds a Swagger 2.0 document with a much smaller feature set than Swashbuckle's
        /// generator: no XML comments, operation filters, schema filters or version resolution, and
        /// only the few options SwaggerDocsConfig holds.
        /// </summary>
        private readonly HttpConfiguration mHttpConfig;
        private readonly SwaggerDocsConfig mConfig;
        private JObject mDefinitions;

        public SwaggerGenerator(HttpConfiguration httpConfig, SwaggerDocsConfig config)
        {
            mHttpConfig = httpConfig;
            mConfig = config;
        }

        public JObject GetSwagger(string host, string basePath, string apiVersion)
        {
            mDefinitions = new JObject();
            // The schemes list is always just "http", even for HTTPS requests, whereas Swashbuckle
            // takes the scheme from the request's root URL unless schemes are configured.
            var doc = new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject
                {
                    ["version"] = apiVersion,
                    ["title"] = mConfig.Info?.Title ?? apiVersion,
                    ["description"] = mConfig.Info?.Text
                },
                ["host"] = host,
                ["basePath"] = string.IsNullOrEmpty(basePath) ? "/" : basePath,
                ["schemes"] = new JArray("http")
            };

            var paths = new JObject();
            var descriptions = mHttpConfig.Services.GetApiExplorer().ApiDescriptions
                .Where(a => !(a.ActionDescriptor.ControllerDescriptor.ControllerType.Namespace ?? "").StartsWith("Swashbuckle"));
            foreach (var byPath in descriptions.GroupBy(a => Pfad(a.RelativePath)).OrderBy(g => g.Key))
            {
                var pathItem = new JObject();
                foreach (var byMethod in byPath.GroupBy(a => a.HttpMethod.Method.ToLowerInvariant()))
                {
                    var list = byMethod.ToList();
                    // When several actions share a path and method and no resolver is set, this
                    // stub silently takes the first one, whereas Swashbuckle throws a
                    // NotSupportedException naming the conflicting path and method.
                    var api = list.Count == 1 || mConfig.ConflictResolver == null ? list[0] : mConfig.ConflictResolver(list);
                    pathItem[byMethod.Key] = Operation(api, byPath.Key);
                }
                paths["/" + byPath.Key] = pathItem;
            }
            doc["paths"] = paths;
            doc["definitions"] = mDefinitions;

            if (mConfig.ApiKeys.Count > 0)
            {
                var schemes = new JObject();
                var security = new JArray();
                foreach (var key in mConfig.ApiKeys)
                {
                    schemes[key.SchemeName] = new JObject
                    {
                        ["type"] = "apiKey",
                        ["description"] = key.Text,
                        ["name"] = key.HeaderName ?? key.SchemeName,
                        ["in"] = key.Location ?? "header"
                    };
                    security.Add(new JObject { [key.SchemeName] = new JArray() });
                }
                doc["securityDefinitions"] = schemes;
                doc["security"] = security;
            }
            return doc;
        }

        private static string Pfad(string relativePath)
        {
            int q = relativePath.IndexOf('?');
            return q < 0 ? relativePath : relativePath.Substring(0, q);
        }

        private JObject Operation(ApiDescription api, string path)
        {
            var action = api.ActionDescriptor;
            // Consumes and produces are fixed to application/json, whereas Swashbuckle lists the
            // media types the configured formatters support, such as XML and form-encoded types.
            var op = new JObject
            {
                ["tags"] = new JArray(action.ControllerDescriptor.ControllerName),
                ["operationId"] = action.ControllerDescriptor.ControllerName + "_" + action.ActionName,
                ["consumes"] = new JArray("application/json"),
                ["produces"] = new JArray("application/json")
            };
            if (!string.IsNullOrEmpty(api.Documentation)) op["summary"] = api.Documentation;

            var parameters = new JArray();
            foreach (var p in api.ParameterDescriptions)
            {
                var type = p.ParameterDescriptor?.ParameterType ?? typeof(string);
                var param = new JObject { ["name"] = p.Name };
                bool inBody = p.Source == ApiParameterSource.FromBody
                              || (p.Source != ApiParameterSource.FromUri && !IstEinfach(type));
                if (inBody)
                {
                    param["in"] = "body";
                    param["required"] = !(p.ParameterDescriptor?.IsOptional ?? false);
                    param["schema"] = Schema(type);
                }
                else
                {
                    param["in"] = path.Contains("{" + p.Name + "}") ? "path" : "query";
                    param["required"] = param["in"].ToString() == "path" || !(p.ParameterDescriptor?.IsOptional ?? true);
                    foreach (var prop in Schema(type).Properties()) param[prop.Name] = prop.Value;
                }
                if (!string.IsNullOrEmpty(p.Documentation)) param["description"] = p.Documentation;
                parameters.Add(param);
            }
            if (parameters.Count > 0) op["parameters"] = parameters;

            var responses = new JObject();
            foreach (var attr in action.GetCustomAttributes<SwaggerResponseAttribute>().OrderBy(a => a.StatusCode))
            {
                var response = new JObject { ["description"] = attr.Description ?? ((HttpStatusCode)attr.StatusCode).ToString() };
                if (attr.Type != null) response["schema"] = Schema(attr.Type);
                responses[attr.StatusCode.ToString()] = response;
            }
            // Without SwaggerResponse attributes the stub always writes a 200 "OK" response, with
            // no schema for void or IHttpActionResult results, whereas Swashbuckle writes 204 "No
            // Content" when the response type is void or unknown.
            if (!responses.Properties().Any())
            {
                var response = new JObject { ["description"] = "OK" };
                var type = api.ResponseDescription?.ResponseType ?? api.ResponseDescription?.DeclaredType;
                if (type != null && type != typeof(void) && !typeof(IHttpActionResult).IsAssignableFrom(type)
                    && !typeof(HttpResponseMessage).IsAssignableFrom(type))
                    response["schema"] = Schema(type);
                responses["200"] = response;
            }
            op["responses"] = responses;
            return op;
        }

        private static bool IstEinfach(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(Guid) || type == typeof(TimeSpan);
        }

        private JObject Schema(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(char)) return new JObject { ["type"] = "string" };
            if (type == typeof(Guid)) return new JObject { ["type"] = "string", ["format"] = "uuid" };
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return new JObject { ["type"] = "string", ["format"] = "date-time" };
            if (type == typeof(TimeSpan)) return new JObject { ["type"] = "string" };
            if (type == typeof(bool)) return new JObject { ["type"] = "boolean" };
            if (type == typeof(byte[])) return new JObject { ["type"] = "string", ["format"] = "byte" };
            if (type == typeof(long) || type == typeof(ulong)) return new JObject { ["type"] = "integer", ["format"] = "int64" };
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(uint)
                || type == typeof(ushort) || type == typeof(sbyte)) return new JObject { ["type"] = "integer", ["format"] = "int32" };
            if (type == typeof(float)) return new JObject { ["type"] = "number", ["format"] = "float" };
            if (type == typeof(double) || type == typeof(decimal)) return new JObject { ["type"] = "number", ["format"] = "double" };
            if (type.IsEnum)
            {
                if (mConfig.EnumsAsStrings)
                    return new JObject
                    {
                        ["type"] = "string",
                        ["enum"] = new JArray(Enum.GetNames(type).Select(n => mConfig.EnumsCamelCase ? char.ToLowerInvariant(n[0]) + n.Substring(1) : n))
                    };
                return new JObject
                {
                    ["type"] = "integer",
                    ["format"] = "int32",
                    ["enum"] = new JArray(Enum.GetValues(type).Cast<object>().Select(v => Convert.ToInt64(v)))
                };
            }
            if (type == typeof(object) || typeof(JToken).IsAssignableFrom(type)) return new JObject { ["type"] = "object" };

            var dictionary = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            if (dictionary != null)
                return new JObject { ["type"] = "object", ["additionalProperties"] = Schema(dictionary.GetGenericArguments()[1]) };

            var element = type.IsArray ? type.GetElementType()
                : type.GetInterfaces().Concat(new[] { type })
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (element != null) return new JObject { ["type"] = "array", ["items"] = Schema(element) };
            if (typeof(IEnumerable).IsAssignableFrom(type)) return new JObject { ["type"] = "array", ["items"] = new JObject { ["type"] = "object" } };

            string id = SchemaId(type);
            if (mDefinitions[id] == null)
            {
                var properties = new JObject();
                var definition = new JObject { ["type"] = "object", ["properties"] = properties };
                mDefinitions[id] = definition;
                foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                             .Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                                         && p.GetCustomAttribute<JsonIgnoreAttribute>() == null))
                {
                    var name = prop.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName ?? prop.Name;
                    properties[name] = Schema(prop.PropertyType);
                }
            }
            return new JObject { ["$ref"] = "#/definitions/" + id };
        }

        private string SchemaId(Type type)
        {
            string name = mConfig.FullTypeNames ? (type.FullName ?? type.Name) : type.Name;
            if (type.IsGenericType)
            {
                name = name.Substring(0, name.IndexOf('`'));
                name += "[" + string.Join(",", type.GetGenericArguments().Select(SchemaId)) + "]";
            }
            return name.Replace('+', '.');
        }
    }

    internal class SwaggerDocsHandler : HttpMessageHandler
    {
        private readonly HttpConfiguration mHttpConfig;
        private readonly SwaggerDocsConfig mConfig;

        public SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig config)
        {
            mHttpConfig = httpConfig;
            mConfig = config;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var apiVersion = request.GetRouteData().Values["apiVersion"]?.ToString() ?? mConfig.Version;
            var basePath = request.GetRequestContext()?.VirtualPathRoot ?? "/";
            var doc = new SwaggerGenerator(mHttpConfig, mConfig).GetSwagger(request.RequestUri.Authority, basePath, apiVersion);
            var json = doc.ToString(mConfig.Pretty ? Formatting.Indented : Formatting.None);
            var response = new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(json, Encoding.UTF8, "application/json")
            };
            return Task.FromResult(response);
        }
    }

    internal class RedirectHandler : HttpMessageHandler
    {
        private readonly string mZiel;

        public RedirectHandler(string ziel) { mZiel = ziel; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var root = request.GetRequestContext()?.VirtualPathRoot ?? "/";
            var response = new HttpResponseMessage(HttpStatusCode.MovedPermanently);
            response.Headers.Location = new Uri(request.RequestUri, root.TrimEnd('/') + "/" + mZiel);
            return Task.FromResult(response);
        }
    }
}

// Stand-in for classic Swashbuckle (Swashbuckle.Core 5.x): Swashbuckle.Swagger.Annotations.SwaggerResponseAttribute.
using System;
using System.Net;

namespace Swashbuckle.Swagger.Annotations
{
    /// <summary>Describes one possible response of an action for the generated API description.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
            : this((int)statusCode, description, type)
        {
        }

        public SwaggerResponseAttribute(int statusCode, string description = null, Type type = null)
        {
            StatusCode = statusCode;
            Description = description;
            Type = type;
        }

        public int StatusCode { get; private set; }
        public string Description { get; set; }
        public Type Type { get; set; }
    }
}

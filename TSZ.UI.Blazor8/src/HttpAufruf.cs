/*
 * Captures the caller's IP address and the request's base path, ending in a slash, when
 * constructed.
 */
using Microsoft.AspNetCore.Http;
using TSZ.UI.Blazor8;
namespace TSZ.UI.Blazor8;

public class HttpAufruf
{
    public HttpAufruf(IHttpContextAccessor pRequest)
    {
        ClientIP = pRequest?.HttpContext?.Connection?.RemoteIpAddress?.ToString();
        // Without a request this is "/"; a path base "/app" gives "/app/".
        BasePfad = pRequest?.HttpContext?.Request?.PathBase.Value + $"/";
    }

    public string ClientIP { get; set; }

    public string BasePfad { get; }
}

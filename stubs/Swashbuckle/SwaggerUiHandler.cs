// Stand-in for classic Swashbuckle (Swashbuckle.Core 5.x): the swagger/ui page. Instead of the bundled swagger-ui
// scripts it serves one plain HTML page that reads the JSON description and lists every operation with a small form
// to send it (API key taken from a field, as in EnableApiKeySupport).
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using Swashbuckle.Application;

namespace Swashbuckle.Swagger
{
    /// <summary>
    /// Serves a single built-in HTML page in place of Swashbuckle's embedded swagger-ui assets, so
    /// any asset path other than an empty one or "index" gets 404 here instead of a script,
    /// stylesheet or image.
    /// </summary>
    internal class SwaggerUiHandler : HttpMessageHandler
    {
        private readonly SwaggerDocsConfig mDocsConfig;
        private readonly SwaggerUiConfig mUiConfig;
        private readonly string mDocsUrl;

        public SwaggerUiHandler(SwaggerDocsConfig docsConfig, SwaggerUiConfig uiConfig, string docsUrl)
        {
            mDocsConfig = docsConfig;
            mUiConfig = uiConfig;
            mDocsUrl = docsUrl;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var asset = request.GetRouteData().Values["assetPath"]?.ToString();
            if (!string.IsNullOrEmpty(asset) && asset != "index")
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.NotFound));

            var root = (request.GetRequestContext()?.VirtualPathRoot ?? "/").TrimEnd('/');
            string html = Seite
                .Replace("$TITLE$", HttpUtility.HtmlEncode(mUiConfig.Title))
                .Replace("$DOCS$", root + "/" + mDocsUrl)
                .Replace("$KEYNAME$", mUiConfig.ApiKeyName ?? "")
                .Replace("$KEYIN$", mUiConfig.ApiKeyIn ?? "")
                .Replace("$OPEN$", mUiConfig.Expansion == DocExpansion.Full ? "true" : "false");
            var response = new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(html, Encoding.UTF8, "text/html")
            };
            return Task.FromResult(response);
        }

        private const string Seite = @"<!DOCTYPE html>
<html><head><meta charset=""utf-8""/><title>$TITLE$</title>
<style>body{font-family:sans-serif;margin:1em 2em}details{border:1px solid #ccc;margin:.3em 0;padding:.3em}
summary b{display:inline-block;width:5em;text-transform:uppercase}textarea{width:100%;height:6em}pre{background:#f4f4f4;padding:.5em;overflow:auto}</style>
</head><body>
<h1>$TITLE$</h1><div id=""info""></div>
<p><a href=""$DOCS$"">$DOCS$</a></p>
<p id=""keybox"">api_key: <input id=""apikey"" size=""50"" placeholder=""Bearer XXXXX""/></p>
<div id=""ops""></div>
<script>
var keyName='$KEYNAME$', keyIn='$KEYIN$';
if(!keyName) document.getElementById('keybox').style.display='none';
fetch('$DOCS$').then(function(r){return r.json();}).then(function(doc){
  document.getElementById('info').innerHTML=doc.info.description||'';
  var ops=document.getElementById('ops'), base=(doc.basePath||'/').replace(/\/$/,'');
  Object.keys(doc.paths).forEach(function(p){ Object.keys(doc.paths[p]).forEach(function(m){
    var op=doc.paths[p][m], d=document.createElement('details'); d.open=$OPEN$;
    var resp=Object.keys(op.responses).map(function(c){return c+': '+op.responses[c].description;}).join('<br/>');
    var hasBody=(op.parameters||[]).some(function(x){return x.in==='body';});
    d.innerHTML='<summary><b>'+m+'</b> '+p+'</summary><p>'+resp+'</p>'+
      'Query: <input class=""q"" size=""60""/>'+(hasBody?'<textarea class=""b"">{}</textarea>':'')+
      '<button>Send</button><pre class=""o""></pre>';
    d.querySelector('button').onclick=function(){
      var h={'Content-Type':'application/json'}, url=base+p, q=d.querySelector('.q').value;
      if(q) url+='?'+q;
      if(keyName){var k=document.getElementById('apikey').value; if(keyIn==='header'){h[keyName]=k;} else {url+=(url.indexOf('?')<0?'?':'&')+keyName+'='+encodeURIComponent(k);}}
      var o={method:m.toUpperCase(),headers:h}; if(hasBody) o.body=d.querySelector('.b').value;
      fetch(url,o).then(function(r){return r.text().then(function(t){d.querySelector('.o').textContent=r.status+'\n'+t;});});
    };
    ops.appendChild(d);
  });});
});
</script></body></html>";
    }
}

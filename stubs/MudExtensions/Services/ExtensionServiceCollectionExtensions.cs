// Stand-in for MudExtensions' service registration (not served by any registry here). The stand-in components
// need no services of their own beyond MudBlazor's, so this only makes sure those are there.
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;

namespace MudExtensions.Services
{
    public static class ExtensionServiceCollectionExtensions
    {
        public static IServiceCollection AddMudExtensions(this IServiceCollection services)
        {
            if (!services.Any(s => s.ServiceType == typeof(MudBlazor.IDialogService)))
            {
                services.AddMudServices();
            }
            return services;
        }
    }
}

/*
 * Exposes one shared ResourceCustomizer instance.
 */
using Infragistics.Shared;

internal class ResourceCustomizerLocator
{
    public ResourceCustomizerLocator()
    {
    }

    internal readonly static ResourceCustomizer Customizer = new ResourceCustomizer();
}

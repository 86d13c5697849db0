using System.Reflection;
using Infragistics.Win;

////
//// For Shared namespaces, since we cannot guarantee resolution, we need to include assembly names.
////

using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using System.Security.Permissions;
using System.Security;

#pragma warning disable 1591

/// <summary>
/// Class with simple Assembly reference constants.  NOTE: The class and constants are only defined in one AssemblyRef.cs file and all Design assemblies reference the AssemblyRef class. 
/// </summary>
/// <remarks>
/// <para class="body">The assembly references are only defined in one .cs file because it eliminates duplication.  The class is specifically named "AssemblyRef" to support 
/// namespaces within each of the assemblies which may encounter it.  For example, most Layout assemblies will have a specific namespace like Infragistics.Win.Layout.UltraGridLayoutDesigner but we want to be 
/// able to reference the AssemblyRef.Design assembly so we need to make sure a unique class name is used.</para>
/// </remarks>
internal class AssemblyRef
{
    // Pulled out into a separate constant.
    //
    internal const string BaseResourceName = "Infragistics.Win.AppStyling.RunTime.strings";

    private const string AssemblyPrefix = "Infragistics";

    /// <summary>
    /// This is a full assembly display name, so the version, culture and public key token must all
    /// match the built design assembly exactly. If any part differs, strong-name resolution of
    /// design-time types that refer to it fails.
    /// </summary>
    public const string Design = "Infragistics.Win.v19.2.Design, Version=19.2.20192.302, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

    /// <summary>
    /// The version suffix is part of the name itself. It has to be changed together with the
    /// version in Design so both refer to the same release.
    /// </summary>
    internal const string AssemblyName = "Infragistics.Win.AppStylistSupport.v19.2";

    /// <summary>
    /// This is the product name without the version suffix, unlike AssemblyName.
    /// </summary>
    internal const string AssemblyProduct = "Infragistics.Win.AppStylistSupport";

    internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";

    /// <summary>
    /// This is a fixed string, so it does not change with the actual build configuration.
    /// </summary>
    internal const string Configuration = "Release";

    internal const string ProductTitleSuffix = "";
}

#pragma warning restore 1591

/// <summary>
/// The global application data object used by ResourceCustomizer
/// </summary>
/// <remarks>
/// <para class="body">
/// The ResourceCustomizerLocator.Customizer object is used to define object that have been customized by <b>ResourceCustomizer</b> 
/// classes.
/// </para>
/// </remarks>
/// <seealso cref="Infragistics.Shared.ResourceCustomizer"/>
internal class ResourceCustomizerLocator
{
    /// <summary>
    /// Gets the shared customizer instance
    /// </summary>
    internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}

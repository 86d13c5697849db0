/*
 * Holds constant strings naming the resource base, design assembly and library metadata.
 */
using System;

internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.DocumentExport.strings";

    private const string AssemblyPrefix = "Infragistics";

    public const string Design = "Infragistics.Win.v19.2.Design, Version=19.2.20192.302, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

    internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.DocumentExport.v19.2";
    internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid.DocumentExport";
    internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Document Export class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";

    public AssemblyRef()
    {
    }
}

using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Marks a business method whose database changes belong together and are saved by the caller
    /// in one go.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class TSZTransaktionAttribute : Attribute
    {
    }
}

using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Base of the settings and parameter classes that are stored as text in a database column
    /// (system settings, permissions, rule parameters). The text is the XML form of the public
    /// properties (XmlSerializer); properties marked [XmlIgnore] are not stored.
    /// </summary>
    public abstract class SerialisierbareKlasse
    {
        /// <summary>Raised by the subclasses' setters when a stored value changes.</summary>
        public event GeändertEventHandler<GeändertEventArgs> Geändert;

        protected SerialisierbareKlasse()
        {
        }

        /// <summary>The object as text (XML) to store.</summary>
        public string Serialisieren()
        {
            return SerialisierFunktionen.Serialisiere(this);
        }

        /// <summary>
        /// Creates an object of the given type from its stored text. An empty text gives a new object
        /// with its default values.
        /// </summary>
        /// <exception cref="InvalidOperationException">The text is no stored object of this type</exception>
        public static object ErzeugeAusText(string pText, Type pTyp)
        {
            if (string.IsNullOrWhiteSpace(pText))
                return Activator.CreateInstance(pTyp, true);
            return SerialisierFunktionen.ErzeugeAusText(pText, pTyp);
        }

        protected virtual void OnGeändert(GeändertEventArgs pParameter)
        {
            Geändert?.Invoke(this, pParameter);
        }

        public delegate void GeändertEventHandler<T>(SerialisierbareKlasse pQuelle, T pParameter);

        public class GeändertEventArgs : EventArgs
        {
            public static readonly new GeändertEventArgs Empty = new GeändertEventArgs();
        }
    }

    /// <summary>
    /// Display name of a setting (used by the payroll export settings).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingAttribute : Attribute
    {
        public SettingAttribute(string pBezeichnung)
        {
            Bezeichnung = pBezeichnung;
        }

        public string Bezeichnung { get; }
    }
}

/*
 * Reads and edits SQL Server connection strings by key, on top of the framework's
 * DbConnectionStringBuilder. Each property maps to one or two keywords: ServerName and
 * DatenbankName each read one of two synonyms and write the second one after clearing the first.
 * The overridden indexer returns "" for any missing key, so the typed getters can cast and compare
 * without checking whether the key exists. Backend is either set explicitly or derived from the
 * server name. Verschlüsselung combines the Encrypt and trustServerCertificate keys into one
 * three-way value.
 */
using System;
using System.Data.Common;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public class SQLServerConnString : DbConnectionStringBuilder
    {
        public enum BackendTyp
        {
            SQL_Server,
            SQL_Azure,
            // Values other parts use that have no same-meaning value above.
            SQLite = 2,
            // Names other parts use for a value above (aliases, the same stored value).
            AzureSQL = SQL_Azure,
        }

        /// <summary>
        /// Keyword texts this class reads and writes. Server/Server2 and Datenbank/Datenbank2 are
        /// synonym pairs for the same setting.
        /// </summary>
        private struct ParameterKeys
        {
            public const string Server = "Data Source";
            public const string Server2 = "Server";
            public const string Datenbank = "Initial Catalog";
            public const string Datenbank2 = "Database";
            public const string VertrauteVerbindung = "Integrated Security";
            public const string SQLLogin = "User ID";
            public const string SQLPasswort = "Password";
            public const string LoginSpeichern = "Persist Security Info";
            public const string VerbindungsTimeout = "connect timeout";
            public const string ApplikationsName = "Application Name";
            public const string Verschlüsselung = "Encrypt";
            public const string VerschlüsselungTraueServer = "trustServerCertificate";

        }

        public enum VerschlüsselungsWert
        {
            Keine,
            Verschlüsselt,
            VerschlüsseltZertifikatPrüfen,
            // Names other parts use for a value above (aliases, the same stored value).
            Unverschlüsselt = Keine,
        }

        /// <summary>
        /// Null means no backend was set, so Backend derives one from ServerName on each read.
        /// </summary>
        private BackendTyp? mBackendTyp = null;

        public SQLServerConnString(string pConnectionString)
        {
            // Assigning ConnectionString makes the base builder parse the text into its
            // keyword/value entries, which all properties below read.
            this.ConnectionString = pConnectionString;
        }

        /// <summary>
        /// An explicitly set value wins. Otherwise a server name containing "database.windows.net"
        /// gives SQL_Azure and any other name gives SQL_Server, so SQLite is only ever returned
        /// after being set. An empty server name throws.
        /// </summary>
        public BackendTyp Backend
        {
            get
            {
                if (mBackendTyp.HasValue)
                {
                    return mBackendTyp.Value;
                }
                else
                {
                    if (String.IsNullOrWhiteSpace(ServerName))
                    {
                        throw new NotSupportedException("Das Backend kann nicht bestimmt werden, wenn kein Servername gesetzt ist!");
                    }
                    else
                    {
                        if (IstSQLAzureServerName(ServerName))
                        {
                            return BackendTyp.SQL_Azure;
                        }
                        else
                        {
                            return BackendTyp.SQL_Server;
                        }
                    }
                }
            }
            set
            {
                this.mBackendTyp = value;
            }
        }

        private static bool IstSQLAzureServerName(string pServerName)
        {
            if (String.IsNullOrWhiteSpace(pServerName))
            {
                throw new NotSupportedException("Das Backend kann nicht bestimmt werden, wenn kein Servername gesetzt ist!");
            }
            else
            {
                // Compared in lower case, so "MyDb.Database.Windows.NET" also counts as SQL_Azure.
                return pServerName.ToLower().Contains("database.windows.net");
            }
        }

        /// <summary>
        /// The host part before the first backslash. For example, "PC01\SQLEXPRESS" gives "PC01",
        /// and a name without a backslash is returned whole.
        /// </summary>
        public string RechnerName
        {
            get
            {
                return ServerName.Split('\\')[0];
            }
            set
            {
                // Reads the current instance before overwriting ServerName, so setting "PC02" on
                // "PC01\SQLEXPRESS" gives "PC02\SQLEXPRESS".
                if (this.InstanzName == "")
                    this.ServerName = value;
                else
                    this.ServerName = value + "\\" + this.InstanzName;
            }
        }

        public string InstanzName
        {
            get
            {
                // Only the part after the first backslash is returned; "A\B\C" yields "B".
                string[] ar = this.ServerName.Split('\\');
                if (ar.Length > 1)
                {
                    return ar[1];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // An empty value strips the instance and keeps only the host. Any other value
                // rebuilds the name as host plus backslash plus value.
                if (value == "")
                {
                    this.ServerName = this.RechnerName;
                }
                else
                {
                    this.ServerName = this.RechnerName + "\\" + value;
                }
            }
        }
        public string ServerName
        {
            get
            {
                // Prefers "Data Source" and falls back to "Server" when the first is missing or
                // empty. If both are missing, the indexer makes the result "".
                string res = (string)this[ParameterKeys.Server];
                if (String.IsNullOrEmpty(res))
                {
                    res = (string)this[ParameterKeys.Server2];
                }
                return res;
            }
            set
            {
                // In DbConnectionStringBuilder, assigning null removes the keyword. That leaves
                // "Server" as the only entry holding the name, so the two synonyms cannot
                // disagree.
                this[ParameterKeys.Server] = null;
                this[ParameterKeys.Server2] = value;
            }
        }

        public string ApplikationsName
        {
            get
            {
                return (string)this[ParameterKeys.ApplikationsName];
            }
            set
            {
                this[ParameterKeys.ApplikationsName] = value;
            }
        }

        /// <summary>
        /// Same pattern as ServerName: reads "Initial Catalog", then "Database", and writes only
        /// "Database".
        /// </summary>
        public string DatenbankName
        {
            get
            {
                var res = (string)this[ParameterKeys.Datenbank];
                if (String.IsNullOrEmpty(res))
                {
                    res = (string)this[ParameterKeys.Datenbank2];
                }

                return res;
            }
            set
            {
                this[ParameterKeys.Datenbank] = null;
                this[ParameterKeys.Datenbank2] = value;
            }
        }
        public bool VertrauteVerbindung
        {
            // True only when the stored text equals "true" or "sspi" ignoring case; a missing key yields ""
            // and so false.
            get { var wert = ((String)this[ParameterKeys.VertrauteVerbindung]).ToLower(); return wert == true.ToString().ToLower() || wert == "sspi"; }
            set { this[ParameterKeys.VertrauteVerbindung] = value; }
        }
        public String SQLLogin
        {
            get { return (String)this[ParameterKeys.SQLLogin]; }
            set { this[ParameterKeys.SQLLogin] = value; }
        }
        public String SQLPasswort
        {
            get { return (String)this[ParameterKeys.SQLPasswort]; }
            set { this[ParameterKeys.SQLPasswort] = value; }
        }
        public bool LoginDatenSpeichern
        {
            // A missing key or text other than true/false (in any case) leaves res false.
            get { Boolean.TryParse(Convert.ToString(this[ParameterKeys.LoginSpeichern]), out bool res); return res; }
            set { this[ParameterKeys.LoginSpeichern] = value; }
        }

        public int Verbindungstimeout
        {
            // A missing or non-numeric value gives 0.
            get { Int32.TryParse(Convert.ToString(this[ParameterKeys.VerbindungsTimeout]), out int res); return res; }
            set { this[ParameterKeys.VerbindungsTimeout] = value; }
        }

        public override string ToString()
        {
            return this.ConnectionString;
        }

        /// <summary>
        /// A missing keyword returns "" instead of going to the base lookup. Writes go straight to
        /// the base builder.
        /// </summary>
        public override object this[string keyword]
        {
            get
            {
                object res;
                if (this.ContainsKey(keyword))
                {
                    res = base[keyword];
                }
                else
                {
                    res = "";
                }
                return res;
            }
            set
            {
                base[keyword] = value;
            }
        }

        public VerschlüsselungsWert Verschlüsselung
        {
            get
            {
                // Defaults follow from the code: a missing Encrypt means false, and a missing
                // trustServerCertificate means true. For example, "Encrypt=true" alone gives
                // Verschlüsselt, and adding "trustServerCertificate=false" gives
                // VerschlüsseltZertifikatPrüfen.
                var encryptString = this[ParameterKeys.Verschlüsselung] as string;
                if (String.IsNullOrEmpty(encryptString))
                {
                    encryptString = false.ToString();
                }

                // TryParse accepts only true/false text, ignoring case. Any other text leaves the
                // flag false.
                Boolean.TryParse(encryptString, out bool encrypt);


                var trustCertString = this[ParameterKeys.VerschlüsselungTraueServer] as string;
                if (String.IsNullOrEmpty(trustCertString))
                {
                    trustCertString = true.ToString();
                }

                Boolean.TryParse(trustCertString, out bool trustCert);

                // When encryption is off, the certificate flag is ignored and the result is Keine.
                if (encrypt && !trustCert)
                {
                    return VerschlüsselungsWert.VerschlüsseltZertifikatPrüfen;
                }
                else if (encrypt)
                {
                    return VerschlüsselungsWert.Verschlüsselt;
                }
                else
                {
                    return VerschlüsselungsWert.Keine;
                }
            }
            set
            {
                // Always writes both keys, so a later read returns exactly the value set.
                // Unverschlüsselt shares its number with Keine and takes that case. A number
                // outside the enum throws.
                switch (value)
                {
                    case VerschlüsselungsWert.Keine:
                        this[ParameterKeys.Verschlüsselung] = false;
                        this[ParameterKeys.VerschlüsselungTraueServer] = true;
                        break;
                    case VerschlüsselungsWert.Verschlüsselt:
                        this[ParameterKeys.Verschlüsselung] = true;
                        this[ParameterKeys.VerschlüsselungTraueServer] = true;
                        break;
                    case VerschlüsselungsWert.VerschlüsseltZertifikatPrüfen:
                        this[ParameterKeys.Verschlüsselung] = true;
                        this[ParameterKeys.VerschlüsselungTraueServer] = false;
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
    }
}

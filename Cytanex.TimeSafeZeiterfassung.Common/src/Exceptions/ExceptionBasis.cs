using System;
using System.Collections.Specialized;
using System.Security;
using System.Runtime.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common.Exceptions {
    public abstract class ExceptionMitDetail<TDetail> : ExceptionBasis {
        private const string mSerKeyDetail = "Detail";

        private TDetail mDetail;

        protected ExceptionMitDetail(SerializationInfo info, StreamingContext context) : base(info, context) {
            // Reads the value stored under the same key that GetObjectData writes, so TDetail must
            // itself be serializable.
            mDetail = (TDetail)info.GetValue(mSerKeyDetail, typeof(TDetail));
        }

        protected ExceptionMitDetail(TDetail pDetail) {
            mDetail = pDetail;
        }

        public ExceptionMitDetail(TDetail pDetail, System.String pMessage) : base(pMessage) {
            mDetail = pDetail;
        }

        public ExceptionMitDetail(TDetail pDetail, System.String pMessage, System.Exception pInner) : base(pMessage, pInner) {
            mDetail = pDetail;
        }

        public ExceptionMitDetail(TDetail pDetail, System.Exception pInner) : base(pInner) {
            mDetail = pDetail;
        }

        /// <summary>
        /// Adds this level's value, then lets the base add its own, so every level of the hierarchy
        /// is written.
        /// </summary>
        override public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue(mSerKeyDetail, mDetail, typeof(TDetail));
            base.GetObjectData(info, context);
        }
        public TDetail Detail {
            get {
                return mDetail;
            }
        }
        /// <summary>
        /// Detail must not be null when this is read, because ToString is called on it.
        /// </summary>
        public override string DetailKey {
            get {
                if (InnerException is ExceptionBasis) {
                    ExceptionBasis lInnerException = (ExceptionBasis)InnerException;
                    // The detail replaces the type name at this level. For example, detail
                    // "Ungueltig" wrapping an ExceptionBasis subclass "LeseFehler" gives
                    // "Ungueltig.LeseFehler".
                    return mDetail.ToString() + "." + lInnerException.DetailKey;
                } else {
                    return mDetail.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Basisexception
    /// </summary>
    [Serializable()]
    public class ExceptionBasis : ApplicationException {
        private const string mKeyMaschinenName = "KeyMaschinenName";
        private const string mKeyThreadIdentity = "KeyThreadIdentity";
        private const string mKeyWindowsIdentity = "KeyWindowsIdentity";
        private const string mKeyApplikation = "KeyApplikation";
        private const string mKeyErzeugtAm = "KeyErzeugtAm";


        /// <summary>
        /// Each value has its own try block, so one failing lookup neither loses the others nor
        /// makes the constructor throw.
        /// </summary>
        protected void initializeEnvironmentInformation() {
            try {
                // Stored as text so the whole collection serializes as plain strings.
                mRunTimeInformationen[mKeyErzeugtAm] = System.DateTime.UtcNow.ToString("r");
            } catch {
                mRunTimeInformationen[mKeyErzeugtAm] = "Information could not be accessed.";
            }
            try {
                mRunTimeInformationen[mKeyMaschinenName] = System.Environment.MachineName;
            } catch (SecurityException) {
                mRunTimeInformationen[mKeyMaschinenName] = "Permission Denied";
            } catch {
                mRunTimeInformationen[mKeyMaschinenName] = "Information could not be accessed.";
            }
            try {
                // With no principal or identity, the stored value is null and ThreadIdentityName
                // returns null.
                mRunTimeInformationen[mKeyThreadIdentity] = System.Threading.Thread.CurrentPrincipal?.Identity?.Name;
            } catch (SecurityException) {
                mRunTimeInformationen[mKeyThreadIdentity] = "Permission Denied";
            } catch {
                mRunTimeInformationen[mKeyThreadIdentity] = "Information could not be accessed.";
            }
            try {
                mRunTimeInformationen[mKeyWindowsIdentity] = System.Security.Principal.WindowsIdentity.GetCurrent()?.Name;
            } catch (SecurityException) {
                mRunTimeInformationen[mKeyWindowsIdentity] = "Permission Denied";
            } catch {
                mRunTimeInformationen[mKeyWindowsIdentity] = "Information could not be accessed.";
            }
            try {
                mRunTimeInformationen[mKeyApplikation] = System.AppDomain.CurrentDomain?.FriendlyName;
            } catch (SecurityException) {
                mRunTimeInformationen[mKeyApplikation] = "Permission Denied";
            } catch {
                mRunTimeInformationen[mKeyApplikation] = "Information could not be accessed.";
            }
        }
        /// <summary>
        /// The initializer runs before any constructor body, so initializeEnvironmentInformation
        /// always finds a collection; the deserialization constructor then replaces it with the
        /// stored one.
        /// </summary>
        private NameValueCollection mRunTimeInformationen = new NameValueCollection();

        private const string mSerKeyRunTimeInformationen = "RunTimeInformationen";

        protected ExceptionBasis(SerializationInfo info, StreamingContext context) : base(info, context) {
            // The key must match the one written in GetObjectData, or restored instances lose all
            // runtime information.
            mRunTimeInformationen = (NameValueCollection)info.GetValue(mSerKeyRunTimeInformationen, typeof(NameValueCollection));
        }
        protected ExceptionBasis() {
            initializeEnvironmentInformation();
        }

        public ExceptionBasis(System.String pMessage) : base(pMessage) {
            initializeEnvironmentInformation();
        }

        public ExceptionBasis(System.String pMessage, Exception pInner) : base(pMessage, pInner) {
            initializeEnvironmentInformation();
        }

        /// <summary>
        /// A null message leaves the framework's default text in Message.
        /// </summary>
        public ExceptionBasis(System.Exception pInner) : base(null, pInner) {
            initializeEnvironmentInformation();
        }
        /// <summary>
        /// Liefert die Zeit, zu der die Ausnahme aufgetreten ist.
        /// (Convenience Property)
        /// </summary>
        public String AufgetretenAm
        {
            get
            {
                return mRunTimeInformationen[mKeyErzeugtAm];
            }
        }
        /// <summary>
        /// Liefert den Namen des Computers, auf dem die Ausnahme auftrat.
        /// (Convenience Property)
        /// </summary>
        public String MachineName
        {
            get
            {
                return mRunTimeInformationen[mKeyMaschinenName];
            }
        }
        /// <summary>
        /// Liefert den Namen der Applikation (AppDomain), auf dem die Ausnahme auftrat.
        /// (Convenience Property)
        /// </summary>
        public String AppDomainName
        {
            get
            {
                return mRunTimeInformationen[mKeyApplikation];
            }
        }
        /// <summary>
        /// Liefert die Identität des Anwendungsthreads, in dem die Ausnahme auftrat.
        /// (Convenience Property)
        /// </summary>
        public String ThreadIdentityName
        {
            get
            {
                return mRunTimeInformationen[mKeyThreadIdentity];
            }
        }
        /// <summary>
        /// Liefert die Windows-Identität des Threads, in dem die Ausnahme auftrat.
        /// (Convenience Property)
        /// </summary>
        public String WindowsIdentityName
        {
            get
            {
                return mRunTimeInformationen[mKeyWindowsIdentity];
            }
        }

        /// <summary>
        /// Liefert eine Collection von im Zusammenhang mit der Ausnahme steheden Informationen zum Laufzeitkontext.
        /// </summary>
        public NameValueCollection RuntimeInformation {
            get {
                // Returns the live collection, so changes made by callers also change what is
                // serialized.
                return mRunTimeInformationen;
            }
        }

        /// <summary>
        /// Liefert die unterste Exception in einer Schachtelung von Ausnahmen.
        /// (Convenience Property)
        /// </summary>
        public ExceptionBasis UntersteEAPException
        {
            get
            {
                // Unlike UntersteException, this stops at the last ExceptionBasis in the chain and
                // never returns a foreign inner exception.
                if (this.InnerException == null)
                {
                    return this;
                }
                if (this.InnerException is ExceptionBasis)
                {
                    return ((ExceptionBasis)this.InnerException).UntersteEAPException;
                }
                else
                {
                    return this;
                }
            }
        }

        /// <summary>
        /// Liefert die Ausgabe des Meldungstextes in einer Shachtelung
        /// von Ausnahmen. Wenn die mit der Ausnahme verpackte Bausteinmeldung
        /// leer ist, wird die Meldung der weiter innen liegenden Ausnahme zurück
        /// gegeben. Ist die Meldung in allen geschachtelten Ausnahmen leer, wird
        /// eine leere Zeichenkette zurückgegeben.
        /// </summary>
        public virtual string Meldung
        {
            get
            {
                string lMeldung;
                // Only an explicitly empty message reaches the fallback. A null message makes
                // Message return the framework's default text. The message given is read, not
                // a text a subclass makes of it (FacException.Message).
                if (String.IsNullOrEmpty(base.Message))
                {
                    if (this.InnerException is ExceptionBasis)
                    {
                        lMeldung = ((ExceptionBasis)this.InnerException).Meldung;
                    }
                    else 
                    { 
                        if(InnerException == null)
                        {
                            lMeldung = String.Empty;
                        }
                        else
                        {
                            lMeldung = InnerException.Message;
                        }
                    }
                }
                else
                {
                    lMeldung = base.Message;
                }
                return lMeldung;
            }
        }

        /// <summary>
        /// Liefert die unterste Exception in einer Schachtelung von Ausnahmen.
        /// (Convenience Property)
        /// </summary>
        public Exception UntersteException
        {
            get
            {
                // Follows the whole chain, including exceptions that are not ExceptionBasis.
                return this.GetBaseException();
            }
        }

        /// <summary>
        /// Liefert einen Detailkey, der die eigentliche Ausnahme benennt
        /// </summary>
        public virtual string DetailKey {
            get {
                System.String lRueckgabe;
                if (InnerException is ExceptionBasis) {
                    ExceptionBasis lInnerException = (ExceptionBasis)InnerException;
                    // Recursion stops at the first inner exception that is not an ExceptionBasis.
                    // For example, "A" wrapping "B" wrapping an IOException gives "A.B".
                    lRueckgabe = this.GetType().Name + "." + lInnerException.DetailKey;
                } else {
                    lRueckgabe = this.GetType().Name;
                }
                return lRueckgabe;
            }
        }

        /// <summary>
        /// Stores the runtime information alongside the standard exception data. The key must match
        /// the one read in the deserialization constructor.
        /// </summary>
        override public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue(mSerKeyRunTimeInformationen, (object)mRunTimeInformationen, typeof(NameValueCollection));
            base.GetObjectData(info, context);
        }
    }
}

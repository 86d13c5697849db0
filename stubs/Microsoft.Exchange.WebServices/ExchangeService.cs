// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): the client
// types the calendar sync uses, with an in-memory server side that keeps each mailbox's appointments
// (per service URL) for the life of the process, so the calendar sync runs against it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum WellKnownFolderName { Calendar }
    public enum ConnectingIdType { SmtpAddress }
    public enum LegacyFreeBusyStatus { Free, Busy, OOF }
    public enum BodyType { HTML, Text }
    public enum Sensitivity { Normal }
    public enum SendInvitationsMode { SendToNone }
    public enum SendCancellationsMode { SendToNone }
    public enum SendInvitationsOrCancellationsMode { SendToNone }
    public enum ConflictResolutionMode { AlwaysOverwrite }
    public enum DeleteMode { HardDelete }
    public enum AffectedTaskOccurrence { AllOccurrences }
    public enum ServiceError { NoError, ErrorItemNotFound, ErrorNonExistentMailbox }

    public abstract class ExchangeCredentials { }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string pBenutzer, string pKennwort) { User = pBenutzer; Password = pKennwort; }
        public string User { get; }
        public string Password { get; }
    }

    public class OAuthCredentials : ExchangeCredentials
    {
        public OAuthCredentials(string pToken) { Token = pToken; }
        public string Token { get; }
    }

    public class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType pArt, string pId) { IdType = pArt; Id = pId; }
        public ConnectingIdType IdType { get; set; }
        public string Id { get; set; }
    }

    public class ServiceRemoteException : Exception
    {
        public ServiceRemoteException(string pText) : base(pText) { }
    }

    public class ServiceResponseException : ServiceRemoteException
    {
        public ServiceResponseException(ServiceError pFehler, string pText) : base(pText) { ErrorCode = pFehler; }
        public ServiceError ErrorCode { get; }
    }

    public class Mailbox
    {
        public Mailbox(string pAdresse) { Address = pAdresse; }
        public string Address { get; set; }
    }

    public class ItemId
    {
        public ItemId(string pId) { UniqueId = pId; }
        public string UniqueId { get; }
        public static implicit operator ItemId(string pId) { return new ItemId(pId); }
        public override string ToString() { return UniqueId; }
    }

    public class FolderId
    {
        public FolderId(WellKnownFolderName pOrdner, Mailbox pPostfach) { FolderName = pOrdner; Mailbox = pPostfach; }
        public WellKnownFolderName FolderName { get; }
        public Mailbox Mailbox { get; }
    }

    public class PropertyDefinitionBase
    {
        internal PropertyDefinitionBase(string pName) { Name = pName; }
        public string Name { get; }
    }

    public enum BasePropertySet { IdOnly, FirstClassProperties }

    public class PropertySet : List<PropertyDefinitionBase>
    {
        public static readonly PropertySet IdOnly = new PropertySet(BasePropertySet.IdOnly);
        public static readonly PropertySet FirstClassProperties = new PropertySet(BasePropertySet.FirstClassProperties);
        public PropertySet(BasePropertySet pBasis) { BasePropertySet = pBasis; }
        public PropertySet(params PropertyDefinitionBase[] pEigenschaften) : base(pEigenschaften) { BasePropertySet = BasePropertySet.IdOnly; }
        public BasePropertySet BasePropertySet { get; set; }
    }

    public class ItemSchema
    {
        public static readonly PropertyDefinitionBase Id = new PropertyDefinitionBase("Id");
        public static readonly PropertyDefinitionBase Subject = new PropertyDefinitionBase("Subject");
        public static readonly PropertyDefinitionBase Body = new PropertyDefinitionBase("Body");
        public static readonly PropertyDefinitionBase IsReminderSet = new PropertyDefinitionBase("IsReminderSet");
        public static readonly PropertyDefinitionBase Sensitivity = new PropertyDefinitionBase("Sensitivity");
    }

    public class AppointmentSchema : ItemSchema
    {
        public static readonly PropertyDefinitionBase Start = new PropertyDefinitionBase("Start");
        public static readonly PropertyDefinitionBase End = new PropertyDefinitionBase("End");
        public static readonly PropertyDefinitionBase IsAllDayEvent = new PropertyDefinitionBase("IsAllDayEvent");
        public static readonly PropertyDefinitionBase LegacyFreeBusyStatus = new PropertyDefinitionBase("LegacyFreeBusyStatus");
    }

    public class MessageBody
    {
        public MessageBody() { }
        public MessageBody(BodyType pArt, string pText) { BodyType = pArt; Text = pText; }
        public BodyType BodyType { get; set; }
        public string Text { get; set; }
        public static implicit operator MessageBody(string pText) { return new MessageBody(BodyType.HTML, pText); }
        public static implicit operator string(MessageBody pBody) { return pBody?.Text; }
        public override string ToString() { return Text; }
    }

    /// <summary>The in-memory server: mailboxes per service URL, each with its items by id.</summary>
    public static class InMemoryExchangeServer
    {
        private static readonly object sSperre = new object();
        private static readonly Dictionary<string, Dictionary<string, Appointment.Daten>> sPostfächer = new Dictionary<string, Dictionary<string, Appointment.Daten>>(StringComparer.OrdinalIgnoreCase);

        private static string Schlüssel(ExchangeService pService, string pPostfach) { return (pService.Url?.ToString() ?? "") + "|" + pPostfach; }

        internal static void Speichere(ExchangeService pService, string pPostfach, Appointment.Daten pDaten)
        {
            lock (sSperre)
            {
                string k = Schlüssel(pService, pPostfach);
                if (!sPostfächer.TryGetValue(k, out var lItems)) sPostfächer[k] = lItems = new Dictionary<string, Appointment.Daten>();
                pDaten.Postfach = pPostfach;
                lItems[pDaten.Id] = pDaten.Kopie();
            }
        }

        internal static Appointment.Daten Lies(ExchangeService pService, string pId)
        {
            lock (sSperre)
            {
                string lPräfix = (pService.Url?.ToString() ?? "") + "|";
                foreach (var kv in sPostfächer.Where(p => p.Key.StartsWith(lPräfix)))
                {
                    if (kv.Value.TryGetValue(pId, out var d)) return d.Kopie();
                }
                return null;
            }
        }

        internal static bool Lösche(ExchangeService pService, string pId)
        {
            lock (sSperre)
            {
                string lPräfix = (pService.Url?.ToString() ?? "") + "|";
                return sPostfächer.Where(p => p.Key.StartsWith(lPräfix)).Any(kv => kv.Value.Remove(pId));
            }
        }

        /// <summary>The appointments a mailbox holds on the server of the given URL.</summary>
        public static List<Appointment> Termine(ExchangeService pService, string pPostfach)
        {
            lock (sSperre)
            {
                if (!sPostfächer.TryGetValue(Schlüssel(pService, pPostfach), out var lItems)) return new List<Appointment>();
                return lItems.Values.Select(d => new Appointment(pService, d.Kopie())).ToList();
            }
        }
    }

    public class ServiceResponse
    {
        public ServiceError ErrorCode { get; internal set; }
        public string ErrorMessage { get; internal set; }
    }

    public class ServiceResponseCollection<T> : List<T> where T : ServiceResponse
    {
        /// <summary>
        /// Gives a plain int, 2 when any response carries an error and 0 otherwise, where EWS gives
        /// a ServiceResult value; no warning result is ever reported here.
        /// </summary>
        public int OverallResult { get { return this.Any(r => r.ErrorCode != ServiceError.NoError) ? 2 : 0; } }
    }

    public class ExchangeService
    {
        public ExchangeService(ExchangeVersion pVersion) { RequestedServerVersion = pVersion; }
        public ExchangeVersion RequestedServerVersion { get; }
        public bool KeepAlive { get; set; }
        public Uri Url { get; set; }
        public bool UseDefaultCredentials { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public IDictionary<string, string> HttpHeaders { get; } = new Dictionary<string, string>();
        public ImpersonatedUserId ImpersonatedUserId { get; set; }
        public bool PreAuthenticate { get; set; }

        /// <summary>
        /// The delete mode, cancellation mode and occurrence arguments are ignored here; each id is
        /// removed from whichever mailbox on the same service URL holds it, and a missing id only
        /// yields an ErrorItemNotFound response rather than a server call.
        /// </summary>
        public ServiceResponseCollection<ServiceResponse> DeleteItems(IEnumerable<ItemId> pIds, DeleteMode pArt, SendCancellationsMode? pAbsagen, AffectedTaskOccurrence? pVorkommen)
        {
            var lAntworten = new ServiceResponseCollection<ServiceResponse>();
            foreach (ItemId id in pIds)
            {
                bool lGefunden = InMemoryExchangeServer.Lösche(this, id.UniqueId);
                lAntworten.Add(new ServiceResponse { ErrorCode = lGefunden ? ServiceError.NoError : ServiceError.ErrorItemNotFound });
            }
            return lAntworten;
        }

        /// <summary>The mailbox requests go to: the impersonated user, else the anchor mailbox header.</summary>
        internal string Postfach(Mailbox pPostfach)
        {
            if (pPostfach != null && !string.IsNullOrEmpty(pPostfach.Address)) return pPostfach.Address;
            if (ImpersonatedUserId != null) return ImpersonatedUserId.Id;
            return HttpHeaders.TryGetValue("X-AnchorMailbox", out string h) ? h : "";
        }
    }

    public class CalendarFolder
    {
        private CalendarFolder(FolderId pId) { Id = pId; }
        public FolderId Id { get; }

        /// <summary>
        /// Nothing is looked up in this stub: any non-empty mailbox address binds, and the property
        /// set is ignored, whereas EWS answers ErrorNonExistentMailbox for an address that has no
        /// mailbox.
        /// </summary>
        public static CalendarFolder Bind(ExchangeService pService, FolderId pId, PropertySet pEigenschaften)
        {
            if (pService.Url == null) throw new ServiceRemoteException("The Url property on the ExchangeService object must be set.");
            if (pId.Mailbox != null && string.IsNullOrEmpty(pId.Mailbox.Address))
                throw new ServiceResponseException(ServiceError.ErrorNonExistentMailbox, "No mailbox with such SMTP address exists.");
            return new CalendarFolder(pId);
        }
    }

    public abstract class Item
    {
        protected Item(ExchangeService pService) { Service = pService; }
        public ExchangeService Service { get; }
        public ItemId Id { get; protected set; }
        public bool IsDirty { get; protected set; }

        protected T Setze<T>(T pAlt, T pNeu)
        {
            if (!Equals(pAlt, pNeu)) IsDirty = true;
            return pNeu;
        }
    }

    public class Appointment : Item
    {
        internal class Daten
        {
            public string Id, Postfach, Subject, Body;
            public BodyType BodyType;
            public DateTime Start, End;
            public bool IsAllDayEvent, IsReminderSet;
            public LegacyFreeBusyStatus FreeBusy;
            public Sensitivity Sensitivity;
            public Daten Kopie() { return (Daten)MemberwiseClone(); }
        }

        private readonly Daten mDaten;
        private MessageBody mBody;

        public Appointment(ExchangeService pService) : base(pService) { mDaten = new Daten { FreeBusy = LegacyFreeBusyStatus.Busy }; }

        internal Appointment(ExchangeService pService, Daten pDaten) : base(pService)
        {
            mDaten = pDaten;
            Id = new ItemId(pDaten.Id);
            mBody = pDaten.Body == null ? null : new MessageBody(pDaten.BodyType, pDaten.Body);
        }

        /// <summary>
        /// The property set is ignored and every stored field comes back, whereas EWS throws when a
        /// property outside the requested set is read.
        /// </summary>
        public static Appointment Bind(ExchangeService pService, ItemId pId, PropertySet pEigenschaften)
        {
            Daten d = InMemoryExchangeServer.Lies(pService, pId.UniqueId);
            if (d == null) throw new ServiceResponseException(ServiceError.ErrorItemNotFound, "The specified object was not found in the store.");
            return new Appointment(pService, d);
        }

        public string Subject { get { return mDaten.Subject; } set { mDaten.Subject = Setze(mDaten.Subject, value); } }
        public MessageBody Body
        {
            get { return mBody; }
            // The item counts as changed only when the body text differs, so changing only the
            // body type leaves IsDirty as it was.
            set { IsDirty |= mBody?.Text != value?.Text; mBody = value; }
        }
        public DateTime Start { get { return mDaten.Start; } set { mDaten.Start = Setze(mDaten.Start, value); } }
        public DateTime End { get { return mDaten.End; } set { mDaten.End = Setze(mDaten.End, value); } }
        public bool IsAllDayEvent { get { return mDaten.IsAllDayEvent; } set { mDaten.IsAllDayEvent = Setze(mDaten.IsAllDayEvent, value); } }
        public bool IsReminderSet { get { return mDaten.IsReminderSet; } set { mDaten.IsReminderSet = Setze(mDaten.IsReminderSet, value); } }
        public LegacyFreeBusyStatus LegacyFreeBusyStatus { get { return mDaten.FreeBusy; } set { mDaten.FreeBusy = Setze(mDaten.FreeBusy, value); } }
        public Sensitivity Sensitivity { get { return mDaten.Sensitivity; } set { mDaten.Sensitivity = Setze(mDaten.Sensitivity, value); } }

        /// <summary>Creates the appointment in the folder's mailbox.</summary>
        public void Save(FolderId pOrdner, SendInvitationsMode pEinladungen)
        {
            mDaten.Id = Guid.NewGuid().ToString("N");
            Id = new ItemId(mDaten.Id);
            Schreibe(Service.Postfach(pOrdner?.Mailbox));
        }

        /// <summary>
        /// The conflict and invitation modes are ignored: the stored copy is always overwritten
        /// with the current field values.
        /// </summary>
        public void Update(ConflictResolutionMode pKonflikt, SendInvitationsOrCancellationsMode pEinladungen)
        {
            if (Id == null || InMemoryExchangeServer.Lies(Service, Id.UniqueId) == null)
                throw new ServiceResponseException(ServiceError.ErrorItemNotFound, "The specified object was not found in the store.");
            Schreibe(mDaten.Postfach ?? Service.Postfach(null));
        }

        /// <summary>
        /// A missing item is passed over silently here, whereas EWS reports ErrorItemNotFound by
        /// throwing.
        /// </summary>
        public void Delete(DeleteMode pArt, SendCancellationsMode pAbsagen)
        {
            if (Id != null) InMemoryExchangeServer.Lösche(Service, Id.UniqueId);
        }

        private void Schreibe(string pPostfach)
        {
            mDaten.Body = mBody?.Text;
            mDaten.BodyType = mBody?.BodyType ?? BodyType.HTML;
            InMemoryExchangeServer.Speichere(Service, pPostfach, mDaten);
            IsDirty = false;
        }
    }
}

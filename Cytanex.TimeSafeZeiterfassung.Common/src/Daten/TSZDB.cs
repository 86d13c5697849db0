/*
 * Entity Framework 6 context for the time-tracking database. It exposes one DbSet per table, maps
 * the table relationships in OnModelCreating and allows saving only through Speichere, because
 * SaveChanges is blocked. The connection-string constructor switches automatic change detection
 * off, so DetektiereÄnderungen must run DetectChanges and collect the Added and Modified entries
 * into GeänderteObjekte before anything is inspected or saved. Speichere clears that list again
 * when it finishes. The read-only flag mNurLesen makes change queries, detection and saving throw
 * FacException. After a concurrency failure, Speichere calls VerwerfeÄnderungen to reset all
 * tracked entities before rethrowing.
 */
namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
  using Cytanex.TimeSafeZeiterfassung.Common.DB;
  using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Data.Entity;
  using System.Data.Entity.Infrastructure;
  using System.Data.Entity.Validation;
  using System.Linq;

  public class TSZDB : DbContext
  {
    /// <summary>
    /// Disposes the context first and then forces a full garbage collection. It waits for pending
    /// finalizers and collects a second time, so objects freed by those finalizers are reclaimed as
    /// well.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      GC.Collect();
      GC.WaitForPendingFinalizers();
      GC.Collect();
    }

    /// <summary>
    /// Starts as true, so a context built with the parameterless constructor is read-only. Only the
    /// connection-string constructor can set it to false.
    /// </summary>
    private bool mNurLesen = true;

    /// <summary>
    /// Uses EF's default connection lookup and leaves automatic change detection and the database
    /// initializer untouched. Because mNurLesen stays true, ÄnderungenSindVorhanden,
    /// DetektiereÄnderungen and Speichere all throw on such an instance.
    /// </summary>
    public TSZDB()
      : base()
    {
    }

    /// <summary>
    /// pNurLesen defaults to false, so this constructor gives a writable context unless the caller
    /// asks for read-only.
    /// </summary>
    public TSZDB(string pSQLConnectionString, bool pNurLesen = false)
      : base(pSQLConnectionString)
    {
      // SetInitializer is static, so passing null switches off database creation and model checks
      // for every TSZDB instance in the AppDomain, not only this one.
      Database.SetInitializer<TSZDB>(null);
      // With auto-detect off, EF does not notice property edits on tracked entities until
      // DetectChanges runs. DetektiereÄnderungen and VerwerfeÄnderungen call it explicitly.
      Configuration.AutoDetectChangesEnabled = false;
      mNurLesen = pNurLesen;
    }

    public override int SaveChanges()
    {
      // Blocks the standard EF save path so every write goes through Speichere, which calls
      // base.SaveChanges itself after the read-only check and optional change detection.
      throw new NotSupportedException("Verwenden Sie die dafür vorgesehen Methode!");
    }

    /// <summary>
    /// Prüft, ob Änderungen vorliegen.
    /// </summary>
    public bool ÄnderungenSindVorhanden
    {
      get
      {
        // The read-only check comes before any detection, so a read-only context never reports
        // changes; it throws instead of returning false.
        if (mNurLesen)
          throw new FacException(FacException.ExDetail.DatenSpeichern, "DB ist READONLY", null);
        DetektiereÄnderungen();
        // HasChanges also counts Deleted entries, which DetektiereÄnderungen leaves out of
        // GeänderteObjekte.
        return ChangeTracker.HasChanges();
      }
    }

    /// <summary>
    /// Returns false for null. Otherwise the answer is any state other than Unchanged, so Added,
    /// Modified and Deleted entities count as changed. An object this context does not track
    /// reports Detached and counts as changed too. For non-null input, the call to
    /// DetektiereÄnderungen makes this throw on a read-only context.
    /// </summary>
    public bool IstDasObjektGeändert(object pDatenobjekt)
    {
      if (pDatenobjekt == null)
        return false;

      // The entry is fetched before detection, but State is read from it afterwards, so the result
      // already reflects the DetectChanges run.
      DbEntityEntry dbEntry = this.Entry(pDatenobjekt);
      DetektiereÄnderungen();

      return !(dbEntry.State == EntityState.Unchanged);
    }

    public void DetektiereÄnderungen()
    {
      // Throws for read-only contexts, so every caller of this method (ÄnderungenSindVorhanden,
      // IstDasObjektGeändert, Speichere) inherits the read-only check.
      if (mNurLesen)
        throw new FacException(FacException.ExDetail.DatenSpeichern, "DB ist READONLY", null);

      // Only scans manually when auto-detect is off. With auto-detect on, EF detects changes
      // itself when entries are queried.
      if (!Configuration.AutoDetectChangesEnabled)
        ChangeTracker.DetectChanges();

      // Materialises a snapshot of all tracked entries, so later state changes do not alter
      // GeänderteObjekte. Deleted and Unchanged entries are filtered out, for example three
      // tracked entities (one Added, one Deleted, one Unchanged) give a list with one entry.
      var changedEntries = ChangeTracker.Entries().ToList();
      GeänderteObjekte = changedEntries.Where(
          o => o.State == EntityState.Added || o.State == EntityState.Modified).ToList();
    }

    /// <summary>
    /// Null until DetektiereÄnderungen first runs and null again after every Speichere call,
    /// whether it succeeded or failed. Callers must check it between those points.
    /// </summary>
    public List<DbEntityEntry> GeänderteObjekte { get; private set; }

    /// <summary>
    /// Speichert alle Objekte die im Kontext des EF gesammelt wurden.
    /// pDetect setzen für automatische Erkennung... Default True
    /// </summary>
    public int Speichere(bool pDetect = true)
    {
      // The read-only check sits inside the try, so even that early throw passes through the
      // finally block and clears GeänderteObjekte.
      try
      {
        if (mNurLesen)
          throw new FacException(FacException.ExDetail.DatenSpeichern, "DB ist READONLY", null);

        // With pDetect false, no DetectChanges runs. Because auto-detect is off, base.SaveChanges
        // then does not detect either, so only state already set explicitly (Add, Remove, direct
        // State assignment) is written. Plain property edits on tracked entities are not saved.
        if (pDetect)
          DetektiereÄnderungen();

        // Returns the number of state entries EF wrote, which includes rows in many-to-many join
        // tables such as BenutzerOrgEinheit.
        return base.SaveChanges();
      }
      catch (DbEntityValidationException ex)
      {
        // Each result covers one invalid entity and can hold several errors.
        IEnumerable<DbEntityValidationResult> validationResult = ex.EntityValidationErrors;

        // An exception carrying no results is rethrown unchanged rather than wrapped.
        if (validationResult.Any())
        {
          // Builds one line per validation error below a header. An entity with two failed
          // properties adds two lines, each starting with its full type name. Tracked changes stay
          // in place here, unlike the concurrency case, so the caller can correct and retry.
          string messages = "EF-Validation Error" + Environment.NewLine;

          foreach (DbEntityValidationResult item in validationResult)
          {
            foreach (DbValidationError error in item.ValidationErrors)
            {
              messages = messages + item.Entry.Entity.GetType().ToString() + ": " + error.ErrorMessage + Environment.NewLine;
            }
          }
          // The validation exception is not passed as inner exception, so the built message is the
          // only record of the errors.
          throw new FacException(FacException.ExDetail.DatenSpeichern, messages, null);
        }
        else
          throw;
      }
      catch (DbUpdateConcurrencyException ex)
      {
        //M.M. Da das UOW mehrere Objekte gleichzeitig speichert (auch via Many2Many-Mapping-Table)
        //wird bei einem verscheiden Count geflogen. Es werden im Anschluss die Änderungen verworfen.
        VerwerfeÄnderungen();
        // At this point VerwerfeÄnderungen has already reset every tracked entity, so a caller
        // that wants to retry must reapply its edits. The concurrency exception travels as inner
        // exception.
        throw new FacException(FacException.ExDetail.DatenSpeichernWurdenGeändert, null, ex);
      }
      finally
      {
        // Runs on success and on every failure path, so GeänderteObjekte never survives a save
        // attempt.
        GeänderteObjekte = null;
      }
    }

    #region Db-Objekte für MSSQL

    /// <summary>
    /// CookieSchlüssel
    /// </summary>
    public virtual DbSet<tCookieSchluessel> tCookieSchluessel { get; set; }

    /// <summary>
    /// Synchrorisierung
    /// </summary>
    public virtual DbSet<TBuchungSync> TBuchungSync { get; set; }

    public virtual DbSet<TAbgleichEreignis> tAbgleichEreignis { get; set; }

    public virtual DbSet<TAbschluss> tAbschluss { get; set; }

    public virtual DbSet<TAntrag> tAntrag { get; set; }

    public virtual DbSet<TAntragsArt> tAntragsArt { get; set; }

    public virtual DbSet<TArbeitsschritt> tArbeitsschritt { get; set; }

    public virtual DbSet<TAuftrag> tAuftrag { get; set; }

    /// <summary>
    /// Monatsarbeitszeitregeln
    /// </summary>
    public virtual DbSet<TAZRegelMonat> tAZRegelMonat { get; set; }

    public virtual DbSet<TBenutzer> tBenutzer { get; set; }

    /// <summary>
    /// Its key is shared with TBenutzer through the one-to-one mapping in OnModelCreating.
    /// </summary>
    public virtual DbSet<TBenutzerPassbild> TBenutzerPassbild { get; set; }

    public virtual DbSet<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell { get; set; }

    public virtual DbSet<TBerechtigung> tBerechtigung { get; set; }

    public virtual DbSet<TBuchung> tBuchung { get; set; }

    public virtual DbSet<TBuchungsArt> tBuchungsArt { get; set; }

    public virtual DbSet<TFehlerArt> tFehlerArt { get; set; }

    public virtual DbSet<TFeiertag> tFeiertag { get; set; }

    public virtual DbSet<TFeiertagsKalender> tFeiertagsKalender { get; set; }

    public virtual DbSet<TGerät> tGerät { get; set; }

    public virtual DbSet<TKostenstelle> tKostenstelle { get; set; }

    public virtual DbSet<TOrgEinheit> tOrgEinheit { get; set; }

    public virtual DbSet<TStempelFunktion> tStempelFunktion { get; set; }

    public virtual DbSet<TSystemeinstellungen> tSystemeinstellungen { get; set; }

    /// <summary>
    /// Arbeitszeitregeln für den Tag
    /// </summary>
    public virtual DbSet<TTagesprogramm> tTagesprogramm { get; set; }

    /// <summary>
    /// Arbeitszeitregeln für die Woche
    /// </summary>
    public virtual DbSet<TWochenprogramm> tWochenprogramm { get; set; }

    public virtual DbSet<TZeiteintrag> tZeiteintrag { get; set; }

    public virtual DbSet<TPlantagStamm> tPlantagStamm { get; set; }

    public virtual DbSet<TPlantag> tPlantag { get; set; }

    public virtual DbSet<TZeitschema> tZeitschema { get; set; }

    public virtual DbSet<TLohnart> tLohnarten { get; set; }

    public virtual DbSet<TStellvertretung> tStellvertretung { get; set; }


    #endregion Db-Objekte für MSSQL

    /// <summary>
    /// Fluent configuration of keys, relationships, column types and precisions. EF runs it once
    /// when it builds the model for this context type and reuses that model afterwards. For
    /// required relationships, WillCascadeOnDelete(false) switches off EF's cascade convention, so
    /// a principal cannot be deleted while dependents still reference it. Optional relationships
    /// have no cascade by convention.
    /// </summary>
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
      // Self-reference that forms the organisation tree. A null VaterOrgEinheitID marks a
      // top-level unit.
      modelBuilder.Entity<TOrgEinheit>()
      .HasMany(e => e.OrgEinheiten)
      .WithOptional(e => e.VaterOrgEinheit)
      .HasForeignKey(e => e.VaterOrgEinheitID);

      modelBuilder.Entity<TLohnart>()
          .HasMany(e => e.tBuchungsArten)
          .WithRequired(e => e.TLohnart)
          .HasForeignKey(e => e.LohnartID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.Plantage)
          .WithRequired(e => e.TBenutzer)
          .HasForeignKey(e => e.BenutzerID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TPlantagStamm>()
          .HasMany(e => e.Plantag)
          .WithRequired(e => e.PlantagStamm)
          .HasForeignKey(e => e.PlantagStammID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TAbschluss>()
          .HasMany(e => e.Buchungen)
          .WithOptional(e => e.TAbschlussDB)
          .HasForeignKey(e => e.AbschlussID);

      modelBuilder.Entity<TAntrag>()
          .HasMany(e => e.Buchungen)
          .WithOptional(e => e.Antrag)
          .HasForeignKey(e => e.AntragsID);

      modelBuilder.Entity<TAntragsArt>()
          .HasMany(e => e.Anträge)
          .WithRequired(e => e.Art)
          .HasForeignKey(e => e.ArtID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TArbeitsschritt>()
          .HasMany(e => e.tBuchung)
          .WithOptional(e => e.TArbeitsschritt)
          .HasForeignKey(e => e.ArbeitsschrittID);

      modelBuilder.Entity<TArbeitsschritt>()
          .HasMany(e => e.tZeiteintrag)
          .WithOptional(e => e.TArbeitsschritt)
          .HasForeignKey(e => e.ArbeitsschrittID);

      modelBuilder.Entity<TArbeitsschritt>()
          .HasMany(e => e.tStempelFunktion)
          .WithOptional(e => e.TArbeitsschritt)
          .HasForeignKey(e => e.ArbeitsschrittID);

      modelBuilder.Entity<TAuftrag>()
          .HasMany(e => e.Buchungen)
          .WithOptional(e => e.TAuftrag)
          .HasForeignKey(e => e.AuftragID);

      modelBuilder.Entity<TAuftrag>()
          .HasMany(e => e.ZeiteinträgeDB)
          .WithOptional(e => e.TAuftrag)
          .HasForeignKey(e => e.AuftragID);

      modelBuilder.Entity<TAuftrag>()
          .HasMany(e => e.tStempelFunktion)
          .WithOptional(e => e.TAuftrag)
          .HasForeignKey(e => e.AuftragID);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell)
          .WithOptional(e => e.AZRegelFeiertag)
          .HasForeignKey(e => e.AZRegelFeiertagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TAZRegelMonat>()
          .HasMany(e => e.tBenutzerArbeitszeitModell)
          .WithRequired(e => e.AZRegelMonat)
          .HasForeignKey(e => e.AZRegelMonatID)
          .WillCascadeOnDelete(false);

      // Maps the four fingerprint string properties to non-Unicode (varchar-style) columns.
      modelBuilder.Entity<TBenutzer>()
          .Property(e => e.fingerabdruck1v2006DB)
          .IsUnicode(false);

      modelBuilder.Entity<TBenutzer>()
          .Property(e => e.fingerabdruck2v2006DB)
          .IsUnicode(false);

      modelBuilder.Entity<TBenutzer>()
          .Property(e => e.fingerabdruck1v2007DB)
          .IsUnicode(false);

      modelBuilder.Entity<TBenutzer>()
          .Property(e => e.fingerabdruck2v2007DB)
          .IsUnicode(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.Abschlüsse)
          .WithRequired(e => e.TBenutzer)
          .HasForeignKey(e => e.BenutzerID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.tAntrag)
          .WithRequired(e => e.Antragsteller)
          .HasForeignKey(e => e.MitarbeiterID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.tAntrag1)
          .WithOptional(e => e.EntschiedenDurch)
          .HasForeignKey(e => e.entschiedendurchID);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.ArbeitszeitModelle)
          .WithRequired(e => e.TBenutzer)
          .HasForeignKey(e => e.BenutzerID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.tBuchung)
          .WithRequired(e => e.TBenutzerDB)
          .HasForeignKey(e => e.BenutzerID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.tZeiteintrag)
          .WithRequired(e => e.TBenutzer)
          .HasForeignKey(e => e.BenutzerID)
          .WillCascadeOnDelete(false);

      // One-to-one relationship with TBenutzer as principal and TBenutzerPassbild as dependent.
      // The dependent's key IDDB also serves as its foreign key to the user.
      modelBuilder.Entity<TBenutzer>().HasRequired(a => a.TBenutzerPassbild).WithRequiredPrincipal(s => s.TBenutzer);
      modelBuilder.Entity<TBenutzerPassbild>().HasKey(e => e.IDDB);

      // Stored as decimal(20,2). For example, 25.5 vacation days is kept as 25.50, and a third
      // decimal place is lost.
      modelBuilder.Entity<TBenutzerArbeitszeitModell>()
          .Property(e => e.AnzUrlaubstage)
          .HasPrecision(20, 2);

      modelBuilder.Entity<TBerechtigung>()
          .HasMany(e => e.tBenutzer)
          .WithRequired(e => e.tBerechtigungDB)
          .HasForeignKey(e => e.BerechtigungIDDB)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBuchung>()
          .HasMany(e => e.Zeiteinträge)
          .WithOptional(e => e.TBuchung)
          .HasForeignKey(e => e.BuchungsID);

      modelBuilder.Entity<TBuchungsArt>()
          .HasMany(e => e.tAntragsArt)
          .WithRequired(e => e.Buchungsart)
          .HasForeignKey(e => e.buchungsartID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBuchungsArt>()
          .HasMany(e => e.tBuchung)
          .WithRequired(e => e.TBuchungsArtDB)
          .HasForeignKey(e => e.BuchungsArtID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TBuchungsArt>()
          .HasMany(e => e.tStempelFunktion)
          .WithOptional(e => e.tBuchungsArt)
          .HasForeignKey(e => e.buchungsartID);

      modelBuilder.Entity<TFehlerArt>()
          .HasMany(e => e.tBuchung)
          .WithOptional(e => e.TFehlerArt)
          .HasForeignKey(e => e.FehlerArtID);

      // decimal(7,1), so a value such as 100.0 fits, while any second decimal place is dropped.
      modelBuilder.Entity<TFeiertag>()
          .Property(e => e.ProzBezahlt)
          .HasPrecision(7, 1);

      // decimal(20,10), which keeps ten decimal places, unlike ProzBezahlt with only one.
      modelBuilder.Entity<TFeiertag>()
          .Property(e => e.ProzBezahltVortag)
          .HasPrecision(20, 10);

      modelBuilder.Entity<TFeiertagsKalender>()
          .HasMany(e => e.tBenutzerArbeitszeitModell)
          .WithRequired(e => e.TFeiertagsKalender)
          .HasForeignKey(e => e.FeiertagsKalenderID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TFeiertagsKalender>()
          .HasMany(e => e.Feiertage)
          .WithRequired(e => e.TFeiertagsKalender)
          .HasForeignKey(e => e.FeiertagsKalenderID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TGerät>()
          .HasMany(e => e.tZeiteintrag)
          .WithRequired(e => e.TGeraet)
          .HasForeignKey(e => e.GerätID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TKostenstelle>()
          .HasMany(e => e.tBenutzer)
          .WithOptional(e => e.tKostenstelleDB)
          .HasForeignKey(e => e.KostenstellenIDDB);

      modelBuilder.Entity<TKostenstelle>()
          .HasMany(e => e.tBuchung)
          .WithOptional(e => e.TKostenstelle)
          .HasForeignKey(e => e.KostenstelleID);

      modelBuilder.Entity<TKostenstelle>()
          .HasMany(e => e.tGerät)
          .WithOptional(e => e.Kostenstelle)
          .HasForeignKey(e => e.kostenstelleID);

      modelBuilder.Entity<TKostenstelle>()
          .HasMany(e => e.tZeiteintrag)
          .WithOptional(e => e.TKostenstelle)
          .HasForeignKey(e => e.KostenstelleID);

      modelBuilder.Entity<TKostenstelle>()
          .HasMany(e => e.tStempelFunktion)
          .WithOptional(e => e.TKostenstelle)
          .HasForeignKey(e => e.KostenstelleID);

      modelBuilder.Entity<TOrgEinheit>()
          .HasMany(e => e.tBenutzer)
          .WithRequired(e => e.tOrgEinheitDB)
          .HasForeignKey(e => e.OrgEinheitID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TStempelFunktion>()
          .HasMany(e => e.tZeiteintrag)
          .WithRequired(e => e.Funktion)
          .HasForeignKey(e => e.FunktionDB)
          .WillCascadeOnDelete(false);

      // This block and the six that follow each link one weekday's program of an working-time
      // model to a daily program through its own foreign key. Every weekday has a separate inverse
      // collection on TTagesprogramm.
      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell)
          .WithRequired(e => e.ProgrammDienstag)
          .HasForeignKey(e => e.ProgrammDienstagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell1)
          .WithRequired(e => e.ProgrammDonnerstag)
          .HasForeignKey(e => e.ProgrammDonnerstagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell2)
          .WithRequired(e => e.ProgrammFreitag)
          .HasForeignKey(e => e.ProgrammFreitagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell3)
          .WithRequired(e => e.ProgrammMittwoch)
          .HasForeignKey(e => e.ProgrammMittwochID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell4)
          .WithRequired(e => e.ProgrammMontag)
          .HasForeignKey(e => e.ProgrammMontagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell5)
          .WithRequired(e => e.ProgrammSamstag)
          .HasForeignKey(e => e.ProgrammSamstagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModell6)
          .WithRequired(e => e.ProgrammSonntag)
          .HasForeignKey(e => e.ProgrammSonntagID)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tBenutzerArbeitszeitModellFeiertag)
          .WithRequired(e => e.AZRegelFeiertag)
          .HasForeignKey(e => e.AZRegelFeiertagID)
          .WillCascadeOnDelete(false);

      // The foreign key property ProgrammWoche holds the ID of the weekly program.
      modelBuilder.Entity<TWochenprogramm>()
          .HasMany(e => e.BenutzerArbeitszeitModell)
          .WithRequired(e => e.TWochenprogramm)
          .HasForeignKey(e => e.ProgrammWoche)
          .WillCascadeOnDelete(false);

      modelBuilder.Entity<TOrgEinheit>()
          .HasMany(e => e.tPlantagStamm)
          .WithOptional(e => e.OrgEinheit)
          .HasForeignKey(e => e.OrgEinheitID);

      modelBuilder.Entity<TTagesprogramm>()
          .HasMany(e => e.tPlantagStamm)
          .WithOptional(e => e.TagesAZRegel)
          .HasForeignKey(e => e.TagesAZRegelID);

      //************************************************
      //Zusätzliche für andere Betriebe

      //AZ-Regel WEITERE ORGEINHEIT
      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.WeitereOrgEinheiten)
          .WithMany(e => e.BenutzerAlsWeitereOrgeinheit)
          .Map(m =>
          {
            // Join table without an entity class. EF writes and removes its rows when the
            // WeitereOrgEinheiten or BenutzerAlsWeitereOrgeinheit collections change. BenutzerID
            // references TBenutzer (left side) and OrgEinheitID references TOrgEinheit (right
            // side).
            m.ToTable("BenutzerOrgEinheit");
            m.MapLeftKey("BenutzerID");
            m.MapRightKey("OrgEinheitID");
          });

      //Stellvertretung bei Eintragungen und co
      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.StellvertretungenAlsStellvertreter)
          .WithRequired(e => e.StellvertretenderMitarbeiter)
          .HasForeignKey(e => e.StellvertretenderMitarbeiterID);

      //Stellvertretung bei Eintragungen und co
      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.StellvertretungenAlsVertretener)
          .WithRequired(e => e.ZuVertretenderMitarbeiter)
          .HasForeignKey(e => e.ZuVertretenderMitarbeiterID);

      // Antrag Stellvertretung
      modelBuilder.Entity<TBenutzer>()
          .HasMany(e => e.tAntragAlsStellvertreter)
          .WithOptional(e => e.Stellvertretung)
          .HasForeignKey(e => e.StellvertretungID);
    }

    /// <summary>
    /// Verwirft alle Änderungen an Objekten im Content
    /// </summary>
    public void VerwerfeÄnderungen()
    {
      //Auch neue Objekte werden hier betrachtet
      ChangeTracker.DetectChanges();
      // Unlike the other methods, this one does not check mNurLesen. The entries are listed once,
      // and each loop then filters that list by current state. No entry moves into a state that a
      // later loop handles, so the order of the three loops does not change the result.
      var changedEntries = ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
      foreach (DbEntityEntry entry in changedEntries.Where(x => x.State == EntityState.Modified))
      {
        // Copies the loaded values back into the entity, so the in-memory object matches its
        // database snapshot again. Setting only the state would keep the edited values while
        // hiding them from change tracking.
        entry.CurrentValues.SetValues(entry.OriginalValues);
        entry.State = EntityState.Unchanged;
      }

      // New entities have no database row to go back to, so they are detached from the context
      // instead.
      foreach (DbEntityEntry entry in changedEntries.Where(x => x.State == EntityState.Added))
        entry.State = EntityState.Detached;

      // Cancels the pending delete so the entity is tracked as an existing, unchanged row again.
      foreach (DbEntityEntry entry in changedEntries.Where(x => x.State == EntityState.Deleted))
        entry.State = EntityState.Unchanged;
    }
  }
}

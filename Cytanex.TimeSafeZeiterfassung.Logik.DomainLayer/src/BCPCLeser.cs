/*
 * Clears a per-user image folder and then opens a reader of the requested kind, returning the
 * opened reader or null. LieferePCLeser always prepares the folder first, then builds the matching
 * reader and hands it the preview handle through Öffnen. LiefereBildDateiname produces random .bmp
 * names inside that same folder, and LöscheFingerabdruckBilder removes the folder completely.
 * Every path helper goes through LiefereBildDateiPfad, so the folder location is defined in one
 * place.
 */
using System;
using System.IO;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.PCLeser;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class BcPCLeser
    {
        /// <summary>
        /// Liefert einen PCLeser Objekt
        /// </summary>
        /// <param name="pGewünschterLeserTyp">irgend ein LeserTyp</param>
        /// <param name="pVorschauHandle">Control der visualisierung des Bildes</param>
        public static IPCLeser LieferePCLeser(LeserTyp pGewünschterLeserTyp, IntPtr pVorschauHandle)
        {
            // The folder is emptied or created before the reader type is even looked at, so it
            // also happens for LeserTyp.Keiner and for unknown types that end up throwing.
            BereiteBildverzeichnisVor();

            IPCLeser lPCLeser = null;

            switch (pGewünschterLeserTyp)
            {
                case LeserTyp.AV99PCReader:
                    lPCLeser = new AV99Leser();

                    // If Öffnen returns false, the new reader is dropped and null is returned, so
                    // the caller cannot tell a failed open apart from LeserTyp.Keiner.
                    if (lPCLeser.Öffnen(pVorschauHandle))
                    {
                        return lPCLeser;
                    }

                    return null;

                case LeserTyp.OA99PCReader:
                    lPCLeser = new OA99Leser();
                    if (lPCLeser.Öffnen(pVorschauHandle))
                    {
                        return lPCLeser;
                    }

                    return null;

                case LeserTyp.OA99PCReaderPlus:
                    lPCLeser = new OA99LeserPlus();
                    if (lPCLeser.Öffnen(pVorschauHandle))
                    {
                        return lPCLeser;
                    }

                    return null;

                case LeserTyp.OA99PCReaderPlusPlus:
                    lPCLeser = new OA99LeserPlusPlus();
                    if (lPCLeser.Öffnen(pVorschauHandle))
                    {
                        return lPCLeser;
                    }

                    return null;

                case LeserTyp.UAreU4500_4000B:
                    lPCLeser = new UBioReader();
                    if (lPCLeser.Öffnen(pVorschauHandle))
                    {
                        return lPCLeser;
                    }

                    return null;

                // This is the explicit "no reader" choice: it yields null without creating any
                // reader.
                case LeserTyp.Keiner:
                    return null;

                // Any enum value without a case, such as a newly added LeserTyp, throws here with
                // the value's name in the message.
                default:
                    throw new NotImplementedException(
                            string.Format("LeserTyp {0} nicht definiert", pGewünschterLeserTyp.ToString()));
            }
        }

        /// <summary>
        /// Leaves the folder existing and free of top-level files from earlier runs; subfolders are
        /// not touched because only GetFiles is enumerated.
        /// </summary>
        internal static void BereiteBildverzeichnisVor()
        {
            string lPfad = LiefereBildDateiPfad();
            if (Directory.Exists(lPfad))
            {
                // Den Inhalt des Verzeichnissen löschen
                foreach (var lDatei in Directory.GetFiles(lPfad))
                {
                    // A file that cannot be deleted does not stop the loop, so the remaining files
                    // are still removed.
                    try
                    {
                        File.Delete(lDatei);
                    }
                    catch (Exception)
                    {
                        // Kann im Ursprungsprogramm geworfen werden. 
                        // Doch das nicht gelöschte wird bei der Namensgebung berücksichtigt
                        // Ausserdem bleiben die Dateien nur für ein Vorgang da.
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(lPfad);
            }
        }

        /// <summary>
        /// Löscht das Default Verzeichnis für FP-Bilder
        /// </summary>
        public static void LöscheFingerabdruckBilder()
        {
            string lPfad = LiefereBildDateiPfad();
            // Any failure during removal, such as a file still in use, is swallowed, so the caller
            // gets no signal about whether the folder is gone.
            try
            {
                if (Directory.Exists(lPfad))
                {
                    // Passing true removes files and subfolders together with the folder itself.
                    Directory.Delete(lPfad, true);
                }
            }
            catch
            {
            }
        }

        internal static string LiefereBildDateiname()
        {
            // GetRandomFileName returns a random name that already has an extension, so the result
            // looks like "k3x9qz1a.w2e.bmp". Combine does not create the folder; it exists only
            // after BereiteBildverzeichnisVor has run.
            return Path.Combine(LiefereBildDateiPfad(), Path.GetRandomFileName() + ".bmp");
        }

        internal static string LiefereBildDateiPfad()
        {
            // The path is resolved on each call from the current user's MyPictures folder, so each
            // Windows user has a separate FP folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "FP");
        }
    }
}

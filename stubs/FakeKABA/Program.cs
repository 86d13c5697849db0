// Fake device for tries: stands in for a KABA B-COMM server, which exchanges files with the program
// (the project's BcKABABCommGerät). A card held to the terminal is typed on standard input as
// "kartenNr [satzart]" (e.g. "1234 1", Satzart = stamp function number, default 1); it is appended to
// the booking file as B-COMM writes it: group and device letters, Betriebsart, Satzart, clock code 2,
// time yyMMddHHmmss, error code, card data. The master records the program writes are printed.
//   dotnet FakeKABA.dll --buchungen /pfad/booking.txt --stammsaetze /pfad/master.txt
using System;
using System.IO;
using System.Text;
using System.Threading;

internal static class Program
{
    private static int Main(string[] pArgumente)
    {
        string lBuchungen = null, lStammsätze = null;
        for (int i = 0; i + 1 < pArgumente.Length; i += 2)
        {
            if (pArgumente[i] == "--buchungen") lBuchungen = pArgumente[i + 1];
            if (pArgumente[i] == "--stammsaetze") lStammsätze = pArgumente[i + 1];
        }
        if (lBuchungen == null)
        {
            Console.WriteLine("--buchungen <Datei> fehlt");
            return 1;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(lBuchungen)));
        if (lStammsätze != null)
            new Thread(() => ZeigeStammsätze(lStammsätze)) { IsBackground = true }.Start();
        Console.WriteLine($"KABA B-COMM: Buchungen nach {lBuchungen}. Karte eingeben als 'kartenNr [satzart]'.");

        string lZeile;
        while ((lZeile = Console.ReadLine()) != null)
        {
            var lTeile = lZeile.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (lTeile.Length == 0) continue;
            int lSatzart = lTeile.Length > 1 && int.TryParse(lTeile[1], out int s) ? s : 1;
            string lBuchung = $"AA0{lSatzart:00}2{DateTime.Now:yyMMddHHmmss}0{lTeile[0]}";
            // B-COMM keeps appending; the program moves the file aside before it reads it
            File.AppendAllText(lBuchungen, lBuchung + "\r\n", Encoding.ASCII);
            Console.WriteLine("Buchung: " + lBuchung);
        }
        return 0;
    }

    /// <summary>Prints the master-record file each time the program writes it anew.</summary>
    private static void ZeigeStammsätze(string pDatei)
    {
        DateTime lZuletzt = DateTime.MinValue;
        while (true)
        {
            try
            {
                if (File.Exists(pDatei) && File.GetLastWriteTime(pDatei) != lZuletzt)
                {
                    lZuletzt = File.GetLastWriteTime(pDatei);
                    Console.WriteLine("Stammsätze:");
                    foreach (string lSatz in File.ReadAllLines(pDatei, Encoding.Latin1))
                        Console.WriteLine("  " + lSatz.TrimEnd());
                }
            }
            catch (IOException) { }
            Thread.Sleep(1000);
        }
    }
}

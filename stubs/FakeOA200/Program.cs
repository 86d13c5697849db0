// Fake device for tries: stands in for an OA-200 time clock (TS-200.2, firmware v2.5) on TCP.
// It speaks the text protocol of the project's BcOA200Kommando classes: each command is a frame
// "(0,befehl,parameter...)", each answer "(0,befehl,werte...,ok)". It keeps users (ygmod/ygdel) and
// punches (kqdata/kqclr) in memory; punches are typed on standard input as "benutzerNr status"
// (e.g. "1 0"), stamped with the current time.
//   dotnet FakeOA200.dll [--verbinde 127.0.0.1:5010] [--lausche host:port] [--serie 200001]
// --verbinde (default 127.0.0.1:5010) connects to the service's device server as a terminal does;
// --lausche waits on that address for a program to connect instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal static class Program
{
    private sealed record Benutzer(string Name, string Passwort, string Karte, string Modus);
    private sealed record Stempel(int BenutzerNr, DateTime Zeit, int Status);

    private static readonly object mSperre = new();
    private static readonly Dictionary<int, Benutzer> mBenutzer = new();
    private static readonly List<Stempel> mStempel = new();
    private static readonly HashSet<string> mFingerabdrücke = new();
    private static string mSerie = "200001", mTitel = "", mVersion = "v2.5";
    private static int mLautstärke = 10, mTür = 5;
    private static TimeSpan mUhrVersatz = TimeSpan.Zero;

    private static int Main(string[] pArgumente)
    {
        string lLausche = null, lVerbinde = null;
        for (int i = 0; i + 1 < pArgumente.Length; i += 2)
        {
            switch (pArgumente[i])
            {
                case "--lausche": lLausche = pArgumente[i + 1]; break;
                case "--verbinde": lVerbinde = pArgumente[i + 1]; break;
                case "--serie": mSerie = pArgumente[i + 1]; break;
            }
        }
        new Thread(LeseStempelEingaben) { IsBackground = true }.Start();

        if (lLausche == null)
        {
            // Device connects out; after a lost connection it tries again every 5 seconds.
            while (true)
            {
                try
                {
                    using var lClient = new TcpClient();
                    lClient.Connect(IPEndPoint.Parse(lVerbinde ?? "127.0.0.1:5010"));
                    Console.WriteLine($"OA-200 {mSerie}: verbunden mit {lClient.Client.RemoteEndPoint}. Stempel eingeben als 'benutzerNr status'.");
                    Bediene(lClient.Client);
                }
                catch (SocketException ex) { Console.WriteLine("Verbindung: " + ex.Message); }
                Thread.Sleep(5000);
            }
        }

        var lListener = new TcpListener(IPEndPoint.Parse(lLausche));
        lListener.Start();
        Console.WriteLine($"OA-200 {mSerie}: wartet auf {lLausche}. Stempel eingeben als 'benutzerNr status'.");
        while (true)
        {
            Socket lSocket = lListener.AcceptSocket();
            Console.WriteLine("Verbunden: " + lSocket.RemoteEndPoint);
            new Thread(() => { try { Bediene(lSocket); } catch (SocketException) { } finally { lSocket.Dispose(); } }) { IsBackground = true }.Start();
        }
    }

    private static void LeseStempelEingaben()
    {
        string lZeile;
        while ((lZeile = Console.ReadLine()) != null)
        {
            var lTeile = lZeile.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (lTeile.Length == 2 && int.TryParse(lTeile[0], out int lNr) && int.TryParse(lTeile[1], out int lStatus))
            {
                var lZeit = DateTime.Now + mUhrVersatz;
                lock (mSperre) mStempel.Add(new Stempel(lNr, lZeit.AddTicks(-(lZeit.Ticks % TimeSpan.TicksPerSecond)), lStatus));
                Console.WriteLine($"Stempel: Benutzer {lNr}, Funktion {lStatus}, {lZeit:yyyy-MM-dd HH:mm:ss}");
            }
        }
    }

    /// <summary>Reads frames "( ... )" from the connection and answers each one.</summary>
    private static void Bediene(Socket pSocket)
    {
        var lPuffer = new StringBuilder();
        var lDaten = new byte[4096];
        int lGelesen;
        while ((lGelesen = pSocket.Receive(lDaten)) > 0)
        {
            lPuffer.Append(Encoding.ASCII.GetString(lDaten, 0, lGelesen));
            while (true)
            {
                string lText = lPuffer.ToString();
                int lAnfang = lText.IndexOf('('), lEnde = lText.IndexOf(')', Math.Max(lAnfang, 0));
                if (lAnfang < 0 || lEnde < 0)
                    break;
                lPuffer.Remove(0, lEnde + 1);
                string lRahmen = lText.Substring(lAnfang + 1, lEnde - lAnfang - 1);
                if (lRahmen.Length == 0)
                    continue; // "()": the program's answer to a keep-alive
                string lAntwort = Beantworte(lRahmen.Split(','));
                Console.WriteLine($"<- ({lRahmen})  -> {lAntwort}");
                pSocket.Send(Encoding.ASCII.GetBytes(lAntwort));
            }
        }
    }

    private static string Beantworte(string[] pFelder)
    {
        string lBefehl = pFelder.Length > 1 ? pFelder[1] : "";
        string P(int pIndex) => pFelder.Length > pIndex + 2 ? pFelder[pIndex + 2] : "";
        var lWerte = new List<string>();
        lock (mSperre)
        {
            switch (lBefehl)
            {
                case "settitle": mTitel = P(0); break;
                case "setvol": mLautstärke = int.Parse(P(0)); break;
                case "setdoor":
                case "setoutput": mTür = int.Parse(P(0)); break;
                case "setwiegand":
                case "setreal": break;
                case "setdate":
                    mUhrVersatz = DateTime.ParseExact(P(0), "yyyy-MM-dd", CultureInfo.InvariantCulture) + (DateTime.Now + mUhrVersatz).TimeOfDay - DateTime.Now;
                    break;
                case "settime":
                    mUhrVersatz = (DateTime.Now + mUhrVersatz).Date + TimeSpan.ParseExact(P(0), "hh\\:mm\\:ss", CultureInfo.InvariantCulture) - DateTime.Now;
                    break;
                case "sysclr": mBenutzer.Clear(); mStempel.Clear(); mFingerabdrücke.Clear(); break;
                case "ygdel":
                    mBenutzer.Remove(int.Parse(P(0)));
                    mFingerabdrücke.RemoveWhere(f => f.StartsWith(P(0) + ":"));
                    break;
                case "ygmod": mBenutzer[int.Parse(P(0))] = new Benutzer(P(1), P(2), P(3), P(4)); break;
                case "sendtemplet": mFingerabdrücke.Add(P(0) + ":" + P(1)); break;
                case "kqdata":
                    lWerte.Add(mStempel.Count.ToString());
                    foreach (var s in mStempel)
                        lWerte.AddRange(new[] { s.BenutzerNr.ToString(), s.Zeit.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), s.Status.ToString() });
                    break;
                case "kqclr": mStempel.RemoveRange(0, Math.Min(int.Parse(P(0)), mStempel.Count)); break;
                case "sysinfo": lWerte.AddRange(new[] { mSerie, "0", mLautstärke.ToString(), mTür.ToString(), mVersion }); break;
                case "syscount": lWerte.AddRange(new[] { mBenutzer.Count.ToString(), mFingerabdrücke.Count.ToString(), mStempel.Count.ToString() }); break;
                default: return $"(0,{lBefehl},error)";
            }
            if (lBefehl == "ygmod" || lBefehl == "ygdel")
                Console.WriteLine("Benutzer auf dem Gerät: " + string.Join("; ", mBenutzer.Select(b => $"{b.Key} {b.Value.Name}")));
        }
        lWerte.Insert(0, lBefehl);
        lWerte.Insert(0, "0");
        lWerte.Add("ok");
        return "(" + string.Join(",", lWerte) + ")";
    }
}

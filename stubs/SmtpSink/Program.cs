// Fake mail server for tries: a local SMTP sink (no mail server here). It accepts every mail
// (any AUTH login is taken), delivers nothing, and stores each one as an .eml file in the folder given.
//   dotnet SmtpSink.dll [--lausche 127.0.0.1:2525] [--ordner ./mails]
// Set the program's mail server to 127.0.0.1, port 2525, TLS off.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Main takes its options in pairs, creates the folder and hands each accepted client to its own
/// background thread, where an IOException ends only that session. Bediene keys each command on its
/// first four characters; MAIL resets the recipients, RCPT appends them, and DATA writes a file
/// named by the time plus a counter raised with Interlocked, so sessions saving in the same second
/// get distinct names.
/// </summary>
internal static class Program
{
    private static string mOrdner = "mails";
    private static int mZähler;

    private static void Main(string[] pArgumente)
    {
        string lLausche = "127.0.0.1:2525";
        for (int i = 0; i + 1 < pArgumente.Length; i += 2)
        {
            if (pArgumente[i] == "--lausche") lLausche = pArgumente[i + 1];
            if (pArgumente[i] == "--ordner") mOrdner = pArgumente[i + 1];
        }
        Directory.CreateDirectory(mOrdner);
        var lListener = new TcpListener(IPEndPoint.Parse(lLausche));
        lListener.Start();
        Console.WriteLine($"SMTP-Sink wartet auf {lLausche}, Mails nach {Path.GetFullPath(mOrdner)}");
        while (true)
        {
            TcpClient lClient = lListener.AcceptTcpClient();
            new Thread(() => { try { Bediene(lClient); } catch (IOException) { } finally { lClient.Dispose(); } }) { IsBackground = true }.Start();
        }
    }

    private static void Bediene(TcpClient pClient)
    {
        var lStrom = pClient.GetStream();
        var lLeser = new StreamReader(lStrom, Encoding.UTF8);
        var lSchreiber = new StreamWriter(lStrom, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
        lSchreiber.WriteLine("220 localhost SMTP-Sink");
        string lAbsender = "", lEmpfänger = "";
        string lZeile;
        while ((lZeile = lLeser.ReadLine()) != null)
        {
            string lBefehl = lZeile.Length >= 4 ? lZeile.Substring(0, 4).ToUpperInvariant() : lZeile.ToUpperInvariant();
            switch (lBefehl)
            {
                case "EHLO":
                    lSchreiber.WriteLine("250-localhost");
                    lSchreiber.WriteLine("250-AUTH LOGIN PLAIN");
                    lSchreiber.WriteLine("250 8BITMIME");
                    break;
                case "HELO": lSchreiber.WriteLine("250 localhost"); break;
                case "AUTH":
                    // Any login is accepted; LOGIN asks for user and password in turn.
                    if (lZeile.ToUpperInvariant().Contains("LOGIN"))
                    {
                        lSchreiber.WriteLine("334 VXNlcm5hbWU6");
                        lLeser.ReadLine();
                        lSchreiber.WriteLine("334 UGFzc3dvcmQ6");
                        lLeser.ReadLine();
                    }
                    else if (lZeile.Trim().Split(' ').Length < 3)
                    {
                        lSchreiber.WriteLine("334 ");
                        lLeser.ReadLine();
                    }
                    lSchreiber.WriteLine("235 Authentication successful");
                    break;
                case "MAIL": lAbsender = lZeile.Substring(lZeile.IndexOf(':') + 1).Trim(); lEmpfänger = ""; lSchreiber.WriteLine("250 OK"); break;
                case "RCPT": lEmpfänger += lZeile.Substring(lZeile.IndexOf(':') + 1).Trim() + " "; lSchreiber.WriteLine("250 OK"); break;
                case "DATA":
                    lSchreiber.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var lInhalt = new StringBuilder();
                    while ((lZeile = lLeser.ReadLine()) != null && lZeile != ".")
                        lInhalt.Append(lZeile.StartsWith("..") ? lZeile.Substring(1) : lZeile).Append("\r\n");
                    string lDatei = Path.Combine(mOrdner, $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref mZähler)}.eml");
                    File.WriteAllText(lDatei, lInhalt.ToString());
                    Console.WriteLine($"Mail von {lAbsender} an {lEmpfänger.Trim()} -> {lDatei}");
                    lSchreiber.WriteLine("250 OK");
                    break;
                case "RSET": lAbsender = lEmpfänger = ""; lSchreiber.WriteLine("250 OK"); break;
                case "NOOP": lSchreiber.WriteLine("250 OK"); break;
                case "QUIT": lSchreiber.WriteLine("221 Bye"); return;
                default: lSchreiber.WriteLine("502 Command not implemented"); break;
            }
        }
    }
}

// Fake device for tries: stands in for a TWN3 RFID badge reader on a serial port (no real reader here).
// It opens a pseudo terminal, links it as a serial port name that SerialPort.GetPortNames lists under
// Mono (default /dev/ttyS_TWN3), and sends each card number read from standard input the way the
// reader does: the number as hex text ending in a carriage return (511 -> "00000001FF\r"), which
// IdentifikationTWN3 turns back into "511". What the program writes to the port is read and dropped.
//   dotnet FakeTWN3.dll [/dev/ttyS_TWN3]     then type card numbers, one a line.
// The program that reads the port runs with LD_PRELOAD=<this folder's output>/libptyserial.so, which
// lets Mono open a pty as a serial port (see ptyserial.c).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal static class Program
{
    private const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;

    [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
    [DllImport("libc")] private static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] private static extern nint read(int fd, byte[] buf, nint count);
    [DllImport("libc", SetLastError = true)] private static extern nint write(int fd, byte[] buf, nint count);

    private static int Main(string[] pArgumente)
    {
        string lLink = pArgumente.Length > 0 ? pArgumente[0] : "/dev/ttyS_TWN3";
        int lMaster = posix_openpt(O_RDWR | O_NOCTTY);
        if (lMaster < 0 || grantpt(lMaster) != 0 || unlockpt(lMaster) != 0)
        {
            Console.Error.WriteLine("Pseudo-Terminal nicht verfügbar (errno " + Marshal.GetLastWin32Error() + ")");
            return 1;
        }
        string lSlave = Marshal.PtrToStringAnsi(ptsname(lMaster));

        // Held open so the terminal stays up between the program's open and close of the port;
        // raw mode keeps the carriage return as it is.
        int lSlaveFd = open(lSlave, O_RDWR | O_NOCTTY);
        var lTermios = new byte[256];
        if (lSlaveFd >= 0 && tcgetattr(lSlaveFd, lTermios) == 0)
        {
            cfmakeraw(lTermios);
            tcsetattr(lSlaveFd, TCSANOW, lTermios);
        }

        if (File.Exists(lLink) || new FileInfo(lLink).LinkTarget != null)
            File.Delete(lLink);
        File.CreateSymbolicLink(lLink, lSlave);
        Console.WriteLine($"TWN3-Leser bereit: {lLink} -> {lSlave}. Kartennummern eingeben (eine pro Zeile).");

        // The program probes the port with a newline on every poll: read and dropped.
        new Thread(() =>
        {
            var lPuffer = new byte[256];
            while (read(lMaster, lPuffer, lPuffer.Length) >= 0) { }
        }) { IsBackground = true }.Start();

        // On stop (kill / Ctrl+C) the port name goes away with the reader.
        Action<PosixSignalContext> lEntfernen = pKontext => { try { File.Delete(lLink); } catch (Exception) { } };
        using var lTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, lEntfernen);
        using var lInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, lEntfernen);

        string lZeile;
        while ((lZeile = Console.ReadLine()) != null)
        {
            if (!ulong.TryParse(lZeile.Trim(), out ulong lKarte))
                continue;
            byte[] lDaten = Encoding.ASCII.GetBytes(lKarte.ToString("X10") + "\r");
            write(lMaster, lDaten, lDaten.Length);
            Console.WriteLine($"Karte {lKarte} gesendet");
        }
        // Standard input closed (e.g. piped card numbers): the reader stays up until stopped.
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}

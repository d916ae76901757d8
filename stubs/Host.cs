// Stand-in for the rest of the host application and the drive link, which this program does not hold:
// the host's screens (status, display, properties, linking, compare, parameter files, block diagrams,
// menu listings, the Affinity and Mentor set-up screens, quick-set-up wizard, parameter editor, transfer
// dialog), the scope program, help, and the serial link to a drive. Each screen is one line on standard
// output; no device is here.
using System;

public static class Host
{
    /// <summary>The scope program stands in here as one more screen.</summary>
    public static bool ScopeInstalled
    {
        get { return true; }
    }

    public static void Show(string screen, string drive)
    {
        Console.WriteLine("host: {0} ({1})", screen, drive);
    }

    /// <summary>No device here: a drive with an address answers, one without does not.</summary>
    public static bool Connect(string address)
    {
        return !string.IsNullOrEmpty(address);
    }
}

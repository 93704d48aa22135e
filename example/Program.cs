/*
 * Connects console handlers to a sound source's change events, then drives the source through
 * label, position, orientation, mouse-handle and unit calls so that each event prints as it fires,
 * and finally prints the source's report rows. The example class keeps position and orientation in
 * fields and raises the matching event from each setter. Its single mouse handle simply mirrors
 * the source's X and Y. The unit factor is applied only when the report is built.
 */
using System;
using System.Collections.Generic;
using EASE.DLLInterfaces.SoundSource;

// The host: it knows the source only as an IFocusSoundSource.
IFocusSoundSource source = new ExampleSource();
// Handlers must be attached before the calls below run. The null-conditional invoke silently skips
// any event that has no subscriber.
source.LabelChanged += (s, e) => Console.WriteLine($"LabelChanged {e.Status}: {e.Label}");
source.PositionChanged += (s, e) => Console.WriteLine($"PositionChanged {e.Status}: {e.X}, {e.Y}, {e.Z}");
source.OrientationChanged += (s, e) => Console.WriteLine($"OrientationChanged {e.Status}: {e.HorDegrees}, {e.VerDegrees}, {e.RotDegrees}");
source.MouseHandlesRecreated += (s, e) => Console.WriteLine("MouseHandlesRecreated");

source.Label = "Stage left";
source.SetPosition(2, 3, 1.5);
source.SetOrientation(90, -10, 0);
// ExampleSource ignores the index and builds the handle from its current x and y, so this reads
// (2, 3).
MouseHandleProperties handle = source.GetMouseHandleProperties(0);
Console.WriteLine($"{source.GetMouseHandleCount()} mouse handle at {handle.X}, {handle.Y}");
// This drag step reports InProgress at (3, 3), and the next call reports Finished at (4, 4). Both
// overwrite x and y, and z stays at 1.5.
source.MoveMouseHandle(0, new MouseHandleProperties(3, 3, 0, false, false, true), false);
source.MoveMouseHandle(0, new MouseHandleProperties(4, 4, 0, false, false, true), true);
source.UpdateMouseHandles();
// The report then shows x = 4 × 3.28084 = 13.12336 as "13.12" and z = 1.5 × 3.28084 ≈ 4.92, giving
// "13.12, 13.12, 4.92 ft".
source.SetUnitOfLength(3.28084, "ft");
foreach (TableRow row in source.CreateReport())
    Console.WriteLine($"{row.Attribute}: {row.Value}");

// The plug-in: a sound source with one mouse handle at its position.
class ExampleSource : IFocusSoundSource
{
    public event SourceLabelChangedEvent LabelChanged;
    public event SourcePositionChangedEvent PositionChanged;
    public event SourceOrientationChangedEvent OrientationChanged;
    public event ResetMouseHandlesEvent MouseHandlesRecreated;
    /// <summary>
    /// The unit starts as "m" with a factor of 1, so the report shows stored values unchanged until
    /// SetUnitOfLength is called.
    /// </summary>
    private string label = "", unit = "m";
    private double x, y, z, horDegree, verDegree, rotDegree, toCurrentUnit = 1;

    public string Label
    {
        get { return label; }
        set { label = value; LabelChanged?.Invoke(this, new SourceLabelChangedEventArgs(ChangedStatus.Finished, label)); }
    }
    public void SetLanguage(string langCode) { }
    public void SetOrigin(double originX, double originY, double originZ) { }
    /// <summary>
    /// Only CreateReport uses these values, and the stored coordinates keep their original unit. No
    /// event is raised.
    /// </summary>
    public void SetUnitOfLength(double toCurrentUnit, string unit) { this.toCurrentUnit = toCurrentUnit; this.unit = unit; }

    public void SetPosition(double x, double y, double z)
    {
        this.x = x; this.y = y; this.z = z;
        PositionChanged?.Invoke(this, new SourcePositionChangedEventArgs(ChangedStatus.Finished, x, y, z));
    }
    public void GetPosition(out double x, out double y, out double z) { x = this.x; y = this.y; z = this.z; }

    public void SetOrientation(double horDegree, double verDegree, double rotDegree)
    {
        this.horDegree = horDegree; this.verDegree = verDegree; this.rotDegree = rotDegree;
        OrientationChanged?.Invoke(this, new SourceOrientationChangedEventArgs(ChangedStatus.Finished, horDegree, verDegree, rotDegree));
    }
    public void GetOrientation(out double horDegree, out double verDegree, out double rotDegree)
    { horDegree = this.horDegree; verDegree = this.verDegree; rotDegree = this.rotDegree; }

    public IntPtr GetGuiHandle() { return IntPtr.Zero; }
    public int GetMouseHandleCount() { return 1; }
    /// <summary>
    /// The angle and the three flags are fixed, and the index is never checked.
    /// </summary>
    public MouseHandleProperties GetMouseHandleProperties(int index) { return new MouseHandleProperties(x, y, 0, false, false, true); }
    public void UpdateMouseHandles() { MouseHandlesRecreated?.Invoke(this, new ResetMouseHandlesEventArgs()); }

    /// <summary>
    /// The handle number is ignored and z is kept. The method returns true on every call, and the
    /// finished flag picks the status that is reported.
    /// </summary>
    public bool MoveMouseHandle(int handleNumber, MouseHandleProperties newProperties, bool finished)
    {
        x = newProperties.X; y = newProperties.Y;
        PositionChanged?.Invoke(this, new SourcePositionChangedEventArgs(finished ? ChangedStatus.Finished : ChangedStatus.InProgress, x, y, z));
        return true;
    }

    public List<TableRow> CreateReport()
    {
        // The "0.##" format rounds the scaled coordinates to at most two decimals, while the
        // angles print unformatted.
        return new List<TableRow>
        {
            new TableRow { Attribute = "Label", Value = label },
            new TableRow { Attribute = "Position", Value = $"{x * toCurrentUnit:0.##}, {y * toCurrentUnit:0.##}, {z * toCurrentUnit:0.##} {unit}" },
            new TableRow { Attribute = "Orientation", Value = $"{horDegree}, {verDegree}, {rotDegree} degrees" }
        };
    }
    public void SendKey(int keys) { }
}

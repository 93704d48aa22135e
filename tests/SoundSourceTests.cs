/*
 * Checks that each change-event delegate hands its status and values unchanged to a handler. It
 * also checks that mouse-handle properties and report rows survive a DataContractSerializer write
 * and read.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using EASE.DLLInterfaces.SoundSource;
using Xunit;

public class SoundSourceTests
{
    [Fact]
    public void ChangeReachesItsHandler()
    {
        // Each handler asserts inside its body and is invoked directly, so no sound source is
        // involved.
        SourceLabelChangedEvent onLabel = (s, e) => Assert.Equal((ChangedStatus.Finished, "Speaker"), (e.Status, e.Label));
        SourcePositionChangedEvent onPosition = (s, e) => Assert.Equal((ChangedStatus.InProgress, 1.0, 2.0, 3.0), (e.Status, e.X, e.Y, e.Z));
        SourceOrientationChangedEvent onOrientation = (s, e) =>
            Assert.Equal((ChangedStatus.Finished, 10.0, 20.0, 30.0), (e.Status, e.HorDegrees, e.VerDegrees, e.RotDegrees));

        onLabel(this, new SourceLabelChangedEventArgs(ChangedStatus.Finished, "Speaker"));
        onPosition(this, new SourcePositionChangedEventArgs(ChangedStatus.InProgress, 1, 2, 3));
        onOrientation(this, new SourceOrientationChangedEventArgs(ChangedStatus.Finished, 10, 20, 30));
    }

    static T RoundTrip<T>(T value)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, value);
        // The stream must be rewound before reading, because otherwise ReadObject would start at
        // the end that WriteObject left.
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    [Fact]
    public void MouseHandleAndReportCrossASerializationBoundary()
    {
        // The constructor arguments map in order onto X, Y, Angle, IsSideHandle, IsLineHandle and
        // VisiblePoint.
        var handle = RoundTrip(new MouseHandleProperties(1.5, -2.5, 45, true, false, true));
        Assert.Equal((1.5, -2.5, 45.0, true, false, true),
            (handle.X, handle.Y, handle.Angle, handle.IsSideHandle, handle.IsLineHandle, handle.VisiblePoint));

        var report = RoundTrip(new List<TableRow> { new TableRow { Attribute = "Label", Value = "Speaker" } });
        Assert.Equal(("Label", "Speaker"), (report[0].Attribute, report[0].Value));
    }
}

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
        SourceLabelChangedEventArgs label = null;
        SourcePositionChangedEventArgs position = null;
        SourceOrientationChangedEventArgs orientation = null;
        SourceLabelChangedEvent onLabel = (s, e) => label = e;
        SourcePositionChangedEvent onPosition = (s, e) => position = e;
        SourceOrientationChangedEvent onOrientation = (s, e) => orientation = e;

        onLabel(this, new SourceLabelChangedEventArgs(ChangedStatus.Finished, "Speaker"));
        onPosition(this, new SourcePositionChangedEventArgs(ChangedStatus.InProgress, 1, 2, 3));
        onOrientation(this, new SourceOrientationChangedEventArgs(ChangedStatus.Finished, 10, 20, 30));

        Assert.Equal((ChangedStatus.Finished, "Speaker"), (label.Status, label.Label));
        Assert.Equal((ChangedStatus.InProgress, 1.0, 2.0, 3.0), (position.Status, position.X, position.Y, position.Z));
        Assert.Equal((ChangedStatus.Finished, 10.0, 20.0, 30.0),
            (orientation.Status, orientation.HorDegrees, orientation.VerDegrees, orientation.RotDegrees));
    }

    static T RoundTrip<T>(T value)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, value);
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    [Fact]
    public void MouseHandleAndReportCrossASerializationBoundary()
    {
        var handle = RoundTrip(new MouseHandleProperties(1.5, -2.5, 45, true, false, true));
        Assert.Equal((1.5, -2.5, 45.0, true, false, true),
            (handle.X, handle.Y, handle.Angle, handle.IsSideHandle, handle.IsLineHandle, handle.VisiblePoint));

        var report = RoundTrip(new List<TableRow> { new TableRow { Attribute = "Label", Value = "Speaker" }, new TableRow { Attribute = "X", Value = "1.5" } });
        Assert.Equal(new[] { ("Label", "Speaker"), ("X", "1.5") }, report.ConvertAll(r => (r.Attribute, r.Value)));
    }
}

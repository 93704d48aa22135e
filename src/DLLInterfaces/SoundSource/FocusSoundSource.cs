/*
 * Declares the contract for a sound source component that reports label, position and orientation
 * changes through events, along with the serializable value types that those events and calls pass
 * around. Each event-args class keeps a ChangedStatus and the new values in private fields,
 * exposed only through getters, so a receiver cannot alter what was sent. Mouse handles are
 * addressed by an integer index whose count comes from GetMouseHandleCount.
 */
using System;
using System.Collections.Generic;

namespace EASE.DLLInterfaces.SoundSource
{
    [Serializable]
    public class MouseHandleProperties
    {
        /// <summary>
        /// X, Y and Angle are public mutable fields. The constructor stores its angleDegrees
        /// argument in Angle unconverted. The three flags below can only be set at construction.
        /// </summary>
        public double X, Y, Angle;
        private bool isSideHandle, isLineHandle;
        private bool visiblePoint;

        public MouseHandleProperties(double x, double y, double angleDegrees, bool isSideHandle, bool isLineHandle, bool visiblePoint)
        {
            X = x;
            Y = y;
            Angle = angleDegrees;
            this.isSideHandle = isSideHandle;
            this.isLineHandle = isLineHandle;
            this.visiblePoint = visiblePoint;
        }

        public bool IsSideHandle { get { return isSideHandle; } }
        public bool IsLineHandle { get { return isLineHandle; } }
        public bool VisiblePoint { get { return visiblePoint; } }
    }

    [Serializable]
    public class SourceLabelChangedEventArgs
    {
        private ChangedStatus status;
        private string label;

        /// <summary>
        /// Both values are stored exactly as passed, with no null check on the label.
        /// </summary>
        public SourceLabelChangedEventArgs(ChangedStatus s, string l) { status = s; label = l; }
        public ChangedStatus Status { get { return status; } }
        public string Label { get { return label; } }
    }

    [Serializable]
    public class SourcePositionChangedEventArgs
    {
        private ChangedStatus status;
        private double x, y, z;

        /// <summary>
        /// The coordinates are kept as given, with no unit conversion or origin offset applied
        /// here.
        /// </summary>
        public SourcePositionChangedEventArgs(ChangedStatus s, double x, double y, double z) { status = s; this.x = x; this.y = y; this.z = z; }
        public ChangedStatus Status { get { return status; } }
        public double X { get { return x; } }
        public double Y { get { return y; } }
        public double Z { get { return z; } }
    }

    [Serializable]
    public class SourceOrientationChangedEventArgs
    {
        private ChangedStatus status;
        private double horDegrees, verDegrees, rotDegrees;

        public SourceOrientationChangedEventArgs(ChangedStatus s, double horDeg, double verDeg, double rotDeg)
        { status = s; horDegrees = horDeg; verDegrees = verDeg; rotDegrees = rotDeg; }
        public ChangedStatus Status { get { return status; } }
        public double HorDegrees { get { return horDegrees; } }
        public double VerDegrees { get { return verDegrees; } }
        public double RotDegrees { get { return rotDegrees; } }
    }

    /// <summary>
    /// Carries no data, so a handler learns only that the event fired.
    /// </summary>
    [Serializable]
    public class ResetMouseHandlesEventArgs { public ResetMouseHandlesEventArgs() { } }

    public delegate void SourcePositionChangedEvent(object sender, SourcePositionChangedEventArgs e);
    public delegate void SourceOrientationChangedEvent(object sender, SourceOrientationChangedEventArgs e);
    public delegate void SourceLabelChangedEvent(object sender, SourceLabelChangedEventArgs e);
    public delegate void ResetMouseHandlesEvent(object sender, ResetMouseHandlesEventArgs e);

    /// <summary>
    /// One attribute/value pair per line of the list that CreateReport returns. Being a struct, the
    /// two strings are copied together when a row is read from that list.
    /// </summary>
    [Serializable]
    public struct TableRow { public string Attribute; public string Value; }

    /// <summary>
    /// Implementers inherit IBaseSoundSource and must raise the four events themselves, since the
    /// interface only declares them.
    /// </summary>
    public interface IFocusSoundSource : IBaseSoundSource
    {
        event SourceLabelChangedEvent LabelChanged;
        event SourcePositionChangedEvent PositionChanged;
        event SourceOrientationChangedEvent OrientationChanged;
        event ResetMouseHandlesEvent MouseHandlesRecreated;
        string Label { get; set; }
        void SetLanguage(string langCode);

        void SetOrigin(double originX, double originY, double originZ);
        void SetUnitOfLength(double toCurrentUnit, string unit);

        void SetPosition(double x, double y, double z);
        /// <summary>
        /// Hands back the position through out parameters, as the counterpart of SetPosition.
        /// </summary>
        void GetPosition(out double x, out double y, out double z);

        void SetOrientation(double horDegree, double verDegree, double rotDegree);
        /// <summary>
        /// Mirrors SetOrientation, using the same three angles in the same order.
        /// </summary>
        void GetOrientation(out double horDegree, out double verDegree, out double rotDegree);
        IntPtr GetGuiHandle();
        int GetMouseHandleCount();
        MouseHandleProperties GetMouseHandleProperties(int index);
        void UpdateMouseHandles();
        bool MoveMouseHandle(int handleNumber, MouseHandleProperties newProperties, bool finished);
        List<TableRow> CreateReport();
        void SendKey(int keys);
    }
}

// Stand-in for Tekla Structures (not the real API): geometry types, written from this project's callers only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X, Y, Z;
        public Point() { }
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point(Point p) { X = p.X; Y = p.Y; Z = p.Z; }
        public void Translate(double x, double y, double z) { X += x; Y += y; Z += z; }
        public static Point operator -(Point a, Point b) => new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        // Points compare equal within a small tolerance (the macro matches rebar end points this way).
        public static bool operator ==(Point a, Point b) => ReferenceEquals(a, b) || (!(a is null) && !(b is null) && Distance.PointToPoint(a, b) < 1e-6);
        public static bool operator !=(Point a, Point b) => !(a == b);
        public override bool Equals(object o) => o is Point p && this == p;
        public override int GetHashCode() => 0;
        public override string ToString() => FormattableString.Invariant($"{X:0.###} {Y:0.###} {Z:0.###}");
    }

    public class Vector : Point
    {
        public Vector() { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
        public Vector(Point p) : base(p) { }
        /// <summary>
        /// Internal in this stub, whereas GetLength is public on Tekla's Vector.
        /// </summary>
        internal double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double Normalize(double length)
        {
            double l = GetLength();
            if (l > 0) { X *= length / l; Y *= length / l; Z *= length / l; }
            return l;
        }
        public void Zero() { X = Y = Z = 0; }
        public double GetAngleBetween(Vector v)
        {
            double c = Dot(this, v) / (GetLength() * v.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, c)));
        }
        public static Vector operator *(Vector v, double k) => new Vector(v.X * k, v.Y * k, v.Z * k);
        internal static double Dot(Point a, Point b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        internal static Vector Cross(Point a, Point b) => new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        internal Vector Unit() { var v = new Vector(this); v.Normalize(1); return v; }
    }

    public class Line
    {
        internal Point Origin;
        public Vector Direction;
        public Line(Point p1, Point p2) { Origin = new Point(p1); Direction = new Vector(p2 - p1); }
    }

    public class LineSegment
    {
        internal Point Point1, Point2;
        public LineSegment(Point p1, Point p2) { Point1 = p1; Point2 = p2; }
        public Vector GetDirectionVector() => new Vector(Point2 - Point1).Unit();
    }

    public class PolyLine
    {
        public ArrayList Points = new ArrayList();
    }

    public class PointList : List<Point> { }

    public class CoordinateSystem
    {
        public Point Origin;
        public Vector AxisX, AxisY;
        internal CoordinateSystem() : this(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }
        public CoordinateSystem(Point origin, Vector axisX, Vector axisY) { Origin = new Point(origin); AxisX = new Vector(axisX); AxisY = new Vector(axisY); }
    }

    // 3x4 affine matrix: rows are the images of x, y, z and the translation.
    public class Matrix
    {
        internal double[,] M = new double[4, 3];
        public Point Transform(Point p) => new Point(
            p.X * M[0, 0] + p.Y * M[1, 0] + p.Z * M[2, 0] + M[3, 0],
            p.X * M[0, 1] + p.Y * M[1, 1] + p.Z * M[2, 1] + M[3, 1],
            p.X * M[0, 2] + p.Y * M[1, 2] + p.Z * M[2, 2] + M[3, 2]);
        internal static Matrix Rows(Point r0, Point r1, Point r2, Point t)
        {
            var m = new Matrix(); var r = new[] { r0, r1, r2, t };
            for (int i = 0; i < 4; i++) { m.M[i, 0] = r[i].X; m.M[i, 1] = r[i].Y; m.M[i, 2] = r[i].Z; }
            return m;
        }
    }

    public static class MatrixFactory
    {
        // Rotation by angle (radians) about an axis through the origin.
        public static Matrix Rotate(double angle, Vector axis)
        {
            var u = axis.Unit(); double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var m = new Matrix();
            double[,] r = {
                { t*u.X*u.X + c,     t*u.X*u.Y - s*u.Z, t*u.X*u.Z + s*u.Y },
                { t*u.X*u.Y + s*u.Z, t*u.Y*u.Y + c,     t*u.Y*u.Z - s*u.X },
                { t*u.X*u.Z - s*u.Y, t*u.Y*u.Z + s*u.X, t*u.Z*u.Z + c } };
            for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) m.M[j, i] = r[i, j];
            return m;
        }
        // Local coordinates of a coordinate system -> global, and back.
        internal static Matrix ToGlobal(CoordinateSystem cs)
        {
            var x = cs.AxisX.Unit(); var z = Vector.Cross(x, cs.AxisY).Unit(); var y = Vector.Cross(z, x);
            return Matrix.Rows(x, y, z, cs.Origin);
        }
        internal static Matrix ToLocal(CoordinateSystem cs)
        {
            var x = cs.AxisX.Unit(); var z = Vector.Cross(x, cs.AxisY).Unit(); var y = Vector.Cross(z, x);
            var o = cs.Origin;
            return Matrix.Rows(new Point(x.X, y.X, z.X), new Point(x.Y, y.Y, z.Y), new Point(x.Z, y.Z, z.Z),
                new Point(-Vector.Dot(x, o), -Vector.Dot(y, o), -Vector.Dot(z, o)));
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Point a, Point b) => new Vector(a - b).GetLength();
        public static double PointToLine(Point p, Line l)
        {
            var d = l.Direction.Unit(); var v = new Vector(p - l.Origin);
            return Vector.Cross(v, d).GetLength();
        }
    }

    public static class Parallel
    {
        public static bool LineToLine(Line a, Line b) => Vector.Cross(a.Direction.Unit(), b.Direction.Unit()).GetLength() < 1e-6;
    }
}

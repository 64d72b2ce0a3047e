// Stand-in for Managed DirectX (Microsoft.DirectX, Microsoft.DirectX.Direct3D), the renderer the
// mode-shape view draws with, which can't be had here. It holds only the members IxmeLiaViewModes
// and Base3D call. Matrices hold and multiply their values (row vectors, left-handed, as in
// Direct3D); the device keeps its transforms and states; drawing calls draw nothing.
using System;

namespace Microsoft.DirectX
{
    /// <summary>A point or direction in 3D.</summary>
    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
    }

    /// <summary>A 4x4 transform, row-major; new Matrix() is all zeros.</summary>
    public struct Matrix
    {
        private float[] m;

        private float this[int r, int c] { get { return m == null ? 0f : m[r * 4 + c]; } }

        private static Matrix Of(params float[] v) { Matrix a = new Matrix(); a.m = v; return a; }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            float[] v = new float[16];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    for (int k = 0; k < 4; k++)
                        v[r * 4 + c] += a[r, k] * b[k, c];
            return Of(v);
        }

        public static Matrix Scaling(float x, float y, float z)
        {
            return Of(x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1);
        }

        public static Matrix Translation(float x, float y, float z)
        {
            return Of(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1);
        }

        public static Matrix RotationX(float a)
        {
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            return Of(1, 0, 0, 0, 0, c, s, 0, 0, -s, c, 0, 0, 0, 0, 1);
        }

        public static Matrix RotationY(float a)
        {
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            return Of(c, 0, -s, 0, 0, 1, 0, 0, s, 0, c, 0, 0, 0, 0, 1);
        }

        public static Matrix RotationZ(float a)
        {
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            return Of(c, s, 0, 0, -s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        public static Matrix OrthoLH(float w, float h, float zn, float zf)
        {
            return Of(2 / w, 0, 0, 0, 0, 2 / h, 0, 0, 0, 0, 1 / (zf - zn), 0, 0, 0, zn / (zn - zf), 1);
        }

        public static Matrix LookAtLH(Vector3 eye, Vector3 at, Vector3 up)
        {
            Vector3 z = Unit(new Vector3(at.X - eye.X, at.Y - eye.Y, at.Z - eye.Z));
            Vector3 x = Unit(Cross(up, z));
            Vector3 y = Cross(z, x);
            return Of(x.X, y.X, z.X, 0, x.Y, y.Y, z.Y, 0, x.Z, y.Z, z.Z, 0,
                -Dot(x, eye), -Dot(y, eye), -Dot(z, eye), 1);
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static float Dot(Vector3 a, Vector3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }

        private static Vector3 Unit(Vector3 a)
        {
            float l = (float)Math.Sqrt(Dot(a, a));
            return new Vector3(a.X / l, a.Y / l, a.Z / l);
        }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    /// <summary>Vertex layout flags.</summary>
    [Flags]
    public enum VertexFormats { Position = 2, Normal = 16, Diffuse = 64 }

    /// <summary>How vertices join up.</summary>
    public enum PrimitiveType { LineList = 2 }

    /// <summary>Whether faces are filled.</summary>
    public enum FillMode { WireFrame = 2, Solid = 3 }

    /// <summary>A texture; none is ever made here.</summary>
    public class BaseTexture { }

    /// <summary>Colour and reflectance of what is drawn.</summary>
    public struct Material
    {
        public System.Drawing.Color Diffuse, Ambient;
    }

    /// <summary>Extent of one glyph of a text mesh.</summary>
    public struct GlyphMetricsFloat
    {
        public float BlackBoxY, CellIncX;
    }

    /// <summary>Vertex types.</summary>
    public class CustomVertex
    {
        /// <summary>A vertex with position, reciprocal W and colour.</summary>
        public struct TransformedColored
        {
            public float X, Y, Z, Rhw;
        }
    }

    /// <summary>The world, view and projection transforms of a device.</summary>
    public class Transforms
    {
        public Matrix World, View, Projection;
    }

    /// <summary>The render states of a device.</summary>
    public class RenderStates
    {
        public System.Drawing.Color Ambient;
        public FillMode FillMode = FillMode.Solid;
    }

    /// <summary>The rendering device: keeps its transforms and states, draws nothing.</summary>
    public class Device
    {
        public readonly Transforms Transform = new Transforms();
        public readonly RenderStates RenderState = new RenderStates();
        public VertexFormats VertexFormat;
        public Material Material;

        public void SetTexture(int stage, BaseTexture texture) { }

        public void DrawUserPrimitives(PrimitiveType type, int count, object data) { }
    }

    /// <summary>A shape or text mesh; draws nothing.</summary>
    public class Mesh : IDisposable
    {
        public static Mesh Cylinder(Device device, float radius1, float radius2, float length, int slices, int stacks)
        {
            return new Mesh();
        }

        public static Mesh Sphere(Device device, float radius, int slices, int stacks)
        {
            return new Mesh();
        }

        /// <summary>Gives each character a cell 0.6 wide and 1 high, in font-height units.</summary>
        public static Mesh TextFromFont(Device device, System.Drawing.Font font, string text, float deviation, float extrusion, out GlyphMetricsFloat[] metrics)
        {
            metrics = new GlyphMetricsFloat[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                metrics[i].CellIncX = 0.6f;
                metrics[i].BlackBoxY = 1f;
            }
            return new Mesh();
        }

        public void DrawSubset(int subset) { }

        public void Dispose() { }
    }
}

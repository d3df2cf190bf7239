// Stand-in for Managed DirectX 1.1, namespace Microsoft.DirectX: vector and matrix math
// with D3DX's conventions (left-handed, row vectors: v x World x View x Projection).
using System;

namespace Microsoft.DirectX
{
    /// <summary>
    /// Error of a DirectX call
    /// </summary>
    public class DirectXException : Exception
    {
    }

    /// <summary>
    /// Vector in three dimensions
    /// </summary>
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }

        public static float Length(Vector3 v)
        {
            return (float)Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
        }

        public static Vector3 Subtract(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
    }

    /// <summary>
    /// Vector in four dimensions (transformed vertices)
    /// </summary>
    public struct Vector4
    {
        public float X, Y, Z, W;

        public Vector4(float x, float y, float z, float w)
        {
            X = x; Y = y; Z = z; W = w;
        }
    }

    /// <summary>
    /// 4x4 matrix for row vectors
    /// </summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        /// <summary>
        /// Private in this stub, whereas Managed DirectX exposes the identity as the public static
        /// Matrix.Identity.
        /// </summary>
        private static Matrix Identity()
        {
            Matrix m = new Matrix();
            m.M11 = m.M22 = m.M33 = m.M44 = 1;
            return m;
        }

        public static Matrix Translation(float x, float y, float z)
        {
            Matrix m = Identity();
            m.M41 = x; m.M42 = y; m.M43 = z;
            return m;
        }

        public static Matrix Scaling(float x, float y, float z)
        {
            Matrix m = Identity();
            m.M11 = x; m.M22 = y; m.M33 = z;
            return m;
        }

        public static Matrix RotationX(float angle)
        {
            Matrix m = Identity();
            m.M22 = m.M33 = (float)Math.Cos(angle);
            m.M23 = (float)Math.Sin(angle);
            m.M32 = -m.M23;
            return m;
        }

        public static Matrix RotationY(float angle)
        {
            Matrix m = Identity();
            m.M11 = m.M33 = (float)Math.Cos(angle);
            m.M31 = (float)Math.Sin(angle);
            m.M13 = -m.M31;
            return m;
        }

        public static Matrix RotationZ(float angle)
        {
            Matrix m = Identity();
            m.M11 = m.M22 = (float)Math.Cos(angle);
            m.M12 = (float)Math.Sin(angle);
            m.M21 = -m.M12;
            return m;
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            Matrix m = new Matrix();
            m.M22 = (float)(1 / Math.Tan(fieldOfViewY / 2));
            m.M11 = m.M22 / aspectRatio;
            m.M33 = zfarPlane / (zfarPlane - znearPlane);
            m.M34 = 1;
            m.M43 = -znearPlane * m.M33;
            return m;
        }

        public static Matrix LookAtLH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Vector3 z = Normalize(Vector3.Subtract(cameraTarget, cameraPosition));
            Vector3 x = Normalize(Cross(cameraUpVector, z));
            Vector3 y = Cross(z, x);
            Matrix m = Identity();
            m.M11 = x.X; m.M21 = x.Y; m.M31 = x.Z; m.M41 = -Dot(x, cameraPosition);
            m.M12 = y.X; m.M22 = y.Y; m.M32 = y.Z; m.M42 = -Dot(y, cameraPosition);
            m.M13 = z.X; m.M23 = z.Y; m.M33 = z.Z; m.M43 = -Dot(z, cameraPosition);
            return m;
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix m;
            m.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
            m.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
            m.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
            m.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
            m.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
            m.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
            m.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
            m.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
            m.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
            m.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
            m.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
            m.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
            m.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
            m.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
            m.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
            m.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
            return m;
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static Vector3 Normalize(Vector3 v)
        {
            float l = Vector3.Length(v);
            return new Vector3(v.X / l, v.Y / l, v.Z / l);
        }
    }
}

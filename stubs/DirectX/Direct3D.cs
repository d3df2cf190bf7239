// Stand-in for Managed DirectX 1.1, namespace Microsoft.DirectX.Direct3D: a device that draws
// plainly with System.Drawing into a frame of its window's size and shows it on Present.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware }
    public enum CreateFlags { SoftwareVertexProcessing }
    public enum SwapEffect { Discard }
    public enum DepthFormat { D16 }
    public enum FillMode { Solid }
    [Flags]
    public enum ClearFlags { Target = 1, ZBuffer = 2 }
    public enum PrimitiveType { TriangleList, TriangleFan }
    public enum Blend { SourceAlpha, DestinationColor }
    public enum ColorSource { Material }
    public enum Pool { Managed }
    public enum Usage { }
    public enum LockFlags { }
    public enum MeshFlags { SystemMemory }
    public enum VertexFormats { PositionNormalTextured, TransformedTextured }

    /// <summary>
    /// The device is lost and can't be reset yet
    /// </summary>
    public class DeviceLostException : DirectXException
    {
    }

    /// <summary>
    /// The device is lost and can be reset now
    /// </summary>
    public class DeviceNotResetException : DirectXException
    {
    }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public DepthFormat AutoDepthStencilFormat;
        public bool EnableAutoDepthStencil;
    }

    /// <summary>
    /// Render states, kept as they are set
    /// </summary>
    public class RenderStates
    {
        public bool Lighting;
        public FillMode FillMode;
        public ColorSource DiffuseMaterialSource;
        public bool AlphaBlendEnable;
        public Blend SourceBlend;
        public Blend DestinationBlend;
        public bool ZBufferEnable;
    }

    /// <summary>
    /// World, view and projection matrices
    /// </summary>
    public class Transforms
    {
        public Matrix World;
        public Matrix View;
        public Matrix Projection;
    }

    public struct ColorValue
    {
        public float Red, Green, Blue, Alpha;

        public ColorValue(float red, float green, float blue, float alpha)
        {
            Red = red; Green = green; Blue = blue; Alpha = alpha;
        }
    }

    public struct Material
    {
        public ColorValue DiffuseColor;
        public Color Ambient;
        public Color Specular;
        public float SpecularSharpness;

        public Color Diffuse
        {
            get { return Color.FromArgb(Byte(DiffuseColor.Alpha), Byte(DiffuseColor.Red), Byte(DiffuseColor.Green), Byte(DiffuseColor.Blue)); }
            set { DiffuseColor = new ColorValue(value.R / 255f, value.G / 255f, value.B / 255f, value.A / 255f); }
        }

        private static int Byte(float anteil)
        {
            return (int)(Math.Max(0, Math.Min(1, anteil)) * 255);
        }
    }

    public struct ExtendedMaterial
    {
        public Material Material3D;
        public string TextureFilename;
    }

    public static class CustomVertex
    {
        public struct PositionNormalTextured
        {
            public const VertexFormats Format = VertexFormats.PositionNormalTextured;
            public Vector3 Position;
            public Vector3 Normal;
            public float Tu, Tv;
        }

        public struct TransformedTextured
        {
            public const VertexFormats Format = VertexFormats.TransformedTextured;
            public Vector4 Position;
            public float Tu, Tv;
        }
    }

    /// <summary>
    /// The device: keeps its window and draws into a frame of the window's size
    /// </summary>
    public class Device
    {
        private Control myFenster;
        private Bitmap myBild;
        private Graphics myLeinwand;
        private VertexBuffer myStream;
        private Stopwatch myTakt = Stopwatch.StartNew();

        public RenderStates RenderState = new RenderStates();
        public Transforms Transform = new Transforms();
        public Material Material;
        public VertexFormats VertexFormat;
        public PresentParameters PresentationParameters;

        public event EventHandler DeviceLost;
        public event EventHandler DeviceReset;
        public event EventHandler Disposing;
        public event CancelEventHandler DeviceResizing;

        /// <summary>
        /// Unlike Managed DirectX, which creates a hardware device and throws if it cannot, this
        /// stub only keeps the window and the first parameters. Adapter, device type and flags are
        /// ignored.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            myFenster = renderWindow;
            PresentationParameters = presentationParameters[0];
        }

        /// <summary>
        /// Throws when the device is lost; the stand-in never loses its device
        /// </summary>
        public void TestCooperativeLevel()
        {
        }

        /// <summary>
        /// Resets the device with new parameters: DeviceLost before, DeviceReset after
        /// </summary>
        public void Reset(params PresentParameters[] presentationParameters)
        {
            if (DeviceLost != null)
            {
                DeviceLost(this, EventArgs.Empty);
            }
            PresentationParameters = presentationParameters[0];
            if (DeviceReset != null)
            {
                DeviceReset(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The frame to draw into, made anew when the window's size has changed
        /// </summary>
        internal Graphics Leinwand
        {
            get
            {
                Size groesse = myFenster.ClientSize;
                if (myBild == null || myBild.Size != groesse)
                {
                    myBild = new Bitmap(Math.Max(1, groesse.Width), Math.Max(1, groesse.Height));
                    myLeinwand = Graphics.FromImage(myBild);
                }
                return myLeinwand;
            }
        }

        /// <summary>
        /// Only the colour is cleared: the stub has no depth or stencil buffer, so flags, zdepth
        /// and stencil are ignored.
        /// </summary>
        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            Leinwand.Clear(color);
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        /// <summary>
        /// Shows the frame in the window, at most 60 times a second as on a display's vertical retrace
        /// </summary>
        public void Present()
        {
            Thread.Sleep((int)Math.Max(0, 1000 / 60 - myTakt.ElapsedMilliseconds));
            myTakt.Restart();
            using (Graphics fenster = myFenster.CreateGraphics())
            {
                fenster.DrawImageUnscaled(myBild, 0, 0);
            }
        }

        /// <summary>
        /// Textures are never bound or drawn here, unlike on a real device.
        /// </summary>
        public void SetTexture(int stage, Texture texture)
        {
        }

        /// <summary>
        /// offsetInBytes is ignored, unlike in Direct3D: drawing reads the buffer from its first
        /// element.
        /// </summary>
        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
            myStream = streamData;
        }

        /// <summary>
        /// Outlines the triangles, projected through World x View x Projection
        /// </summary>
        public void DrawUserPrimitives(PrimitiveType primitiveType, int primitiveCount, object vertexStreamZeroData)
        {
            // Direct3D fills and shades triangles using the render states, material, texture and
            // depth test. This stub only outlines them in white and ignores those settings, and
            // the data must be a PositionNormalTextured array.
            CustomVertex.PositionNormalTextured[] vertices = (CustomVertex.PositionNormalTextured[])vertexStreamZeroData;
            PointF?[] punkte = new PointF?[vertices.Length];
            for (int i = 0; i < vertices.Length; i++)
            {
                punkte[i] = Projiziere(vertices[i].Position);
            }
            Umrande(primitiveType, 0, primitiveCount, punkte);
        }

        /// <summary>
        /// Outlines the triangles of the stream source's transformed vertices as they are
        /// </summary>
        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            CustomVertex.TransformedTextured[] vertices = (CustomVertex.TransformedTextured[])myStream.Vertices;
            PointF?[] punkte = new PointF?[vertices.Length];
            for (int i = 0; i < vertices.Length; i++)
            {
                punkte[i] = new PointF(vertices[i].Position.X, vertices[i].Position.Y);
            }
            Umrande(primitiveType, startVertex, primitiveCount, punkte);
        }

        /// <summary>
        /// Marks a dot at the projected origin of World in the material's diffuse colour
        /// </summary>
        internal void ZeichnePunkt()
        {
            PointF? punkt = Projiziere(new Vector3());
            if (punkt.HasValue)
            {
                using (Brush pinsel = new SolidBrush(Material.Diffuse))
                {
                    Leinwand.FillEllipse(pinsel, punkt.Value.X - 3, punkt.Value.Y - 3, 6, 6);
                }
            }
        }

        /// <summary>
        /// Window position of a point, null where it lies behind the camera (w &lt;= 0)
        /// </summary>
        private PointF? Projiziere(Vector3 v)
        {
            Matrix m = Transform.World * Transform.View * Transform.Projection;
            float x = v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41;
            float y = v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42;
            float w = v.X * m.M14 + v.Y * m.M24 + v.Z * m.M34 + m.M44;
            if (w <= 0)
            {
                return null;
            }
            Size groesse = myFenster.ClientSize;
            return new PointF((x / w + 1) / 2 * groesse.Width, (1 - y / w) / 2 * groesse.Height);
        }

        private void Umrande(PrimitiveType primitiveType, int start, int anzahl, PointF?[] punkte)
        {
            for (int i = 0; i < anzahl; i++)
            {
                int a = primitiveType == PrimitiveType.TriangleFan ? start : start + 3 * i;
                int b = primitiveType == PrimitiveType.TriangleFan ? start + i + 1 : a + 1;
                // A triangle with any vertex behind the camera is dropped whole, where Direct3D
                // would clip it.
                if (punkte[a].HasValue && punkte[b].HasValue && punkte[b + 1].HasValue)
                {
                    Leinwand.DrawPolygon(Pens.White, new PointF[] { punkte[a].Value, punkte[b].Value, punkte[b + 1].Value });
                }
            }
        }
    }

    public class Texture : IDisposable
    {
        internal Bitmap Bild;

        public void Dispose()
        {
            Bild.Dispose();
        }
    }

    public static class TextureLoader
    {
        public static Texture FromFile(Device device, string srcFile)
        {
            return new Texture { Bild = new Bitmap(srcFile) };
        }
    }

    public class VertexBuffer
    {
        internal Array Vertices;

        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
            Vertices = Array.CreateInstance(typeVertexType, numVerts);
        }

        public Array Lock(int offsetToLock, LockFlags flags)
        {
            return Vertices;
        }

        public void Unlock()
        {
        }
    }

    /// <summary>
    /// A mesh read from a DirectX text .x file: only its materials are kept
    /// </summary>
    public class Mesh
    {
        private Device myDevice;

        public static Mesh FromFile(string filename, MeshFlags options, Device device, out ExtendedMaterial[] materials)
        {
            string text = File.ReadAllText(filename);
            MatchCollection bloecke = Regex.Matches(text, @"\bMaterial\b[^{]*\{");
            materials = new ExtendedMaterial[bloecke.Count];
            for (int i = 0; i < bloecke.Count; i++)
            {
                int ende = i + 1 < bloecke.Count ? bloecke[i + 1].Index : text.Length;
                string block = text.Substring(bloecke[i].Index + bloecke[i].Length, ende - bloecke[i].Index - bloecke[i].Length);
                MatchCollection zahlen = Regex.Matches(block, @"-?\d+(\.\d+)?");
                // Only the first four numbers of each Material block, the diffuse RGBA, are kept.
                // Its power, specular and emissive values, which D3DX reads, are skipped.
                materials[i].Material3D.DiffuseColor = new ColorValue(Zahl(zahlen[0]), Zahl(zahlen[1]), Zahl(zahlen[2]), Zahl(zahlen[3]));
                Match textur = Regex.Match(block, "TextureFilename\\s*\\{\\s*\"([^\"]*)\"");
                if (textur.Success)
                {
                    materials[i].TextureFilename = textur.Groups[1].Value;
                }
            }
            return new Mesh { myDevice = device };
        }

        private static float Zahl(Match zahl)
        {
            return float.Parse(zahl.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void ComputeNormals()
        {
        }

        /// <summary>
        /// Releases the mesh: it draws no more
        /// </summary>
        public void Dispose()
        {
            myDevice = null;
        }

        /// <summary>
        /// Draws a single dot at the object's origin in the material colour instead of the subset's
        /// triangles; attributeID is ignored.
        /// </summary>
        public void DrawSubset(int attributeID)
        {
            myDevice.ZeichnePunkt();
        }
    }

    public class Sprite
    {
    }

    public class Font
    {
        private Device myDevice;
        private System.Drawing.Font mySchrift;

        public Font(Device device, System.Drawing.Font font)
        {
            myDevice = device;
            mySchrift = font;
        }

        /// <summary>
        /// Releases the font: it writes no more
        /// </summary>
        public void Dispose()
        {
            mySchrift = null;
        }

        public void DrawText(Sprite sprite, string text, int x, int y, Color color)
        {
            using (Brush pinsel = new SolidBrush(color))
            {
                myDevice.Leinwand.DrawString(text, mySchrift, pinsel, x, y);
            }
        }
    }
}

/*
 * Draws a texture as a full-window quad on StartForm's device, using pre-transformed screen-space
 * vertices. The constructor loads the texture and allocates a four-vertex buffer, Reset fills in
 * the corner positions for a given window size, and Render draws the quad. Reset must run before
 * the first Render and again whenever the window size changes.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Viewer.Engine.Graphics
{
    public class Background
    {
        /// <summary>
        /// Der Dateiname der Textur kann auch als Öffentliche Variable geholt werden (Pfad)
        /// </summary>
        public string TextureName;
        private Texture myTexture;
        private VertexBuffer vertexBuffer = null;
        /// <summary>
        /// Der Dateiname sollte den Pfad enthalten
        /// </summary>
        /// <param name="Filename"></param>
        public Background(string Filename)
        {
            TextureName = Filename;
            myTexture = TextureLoader.FromFile(StartForm.device, Filename);
            // Pre-transformed vertices are given in screen pixels, so they bypass the camera
            // matrices; the managed pool lets Direct3D restore the buffer itself.
            vertexBuffer = new VertexBuffer(typeof(CustomVertex.TransformedTextured), 4,
            StartForm.device, 0, CustomVertex.TransformedTextured.Format, Pool.Managed);
        }

        public void ChangeTexture(string Filename)
        {
            // Loading comes first, so a failed load throws before the old texture is disposed, and
            // the old texture and name stay in use.
            Texture myNeueTextur = TextureLoader.FromFile(StartForm.device, Filename);
            TextureName = Filename;
            myTexture.Dispose();
            myTexture = myNeueTextur;
        }

        public void Render()
        {
            StartForm.device.SetTexture(0, this.myTexture);
            // Depth testing is off during this draw so the quad neither hides nor is hidden by
            // depth, and it is switched back on for whatever is drawn next.
            StartForm.device.RenderState.ZBufferEnable = false;
            StartForm.device.SetStreamSource(0, vertexBuffer, 0);
            StartForm.device.VertexFormat = CustomVertex.TransformedTextured.Format;
            // A fan over vertices 0 to 3 gives two triangles, 0-1-2 and 0-2-3, which together
            // cover the rectangle.
            StartForm.device.DrawPrimitives(PrimitiveType.TriangleFan, 0, 2);
            StartForm.device.RenderState.ZBufferEnable = true;
        }

        public void Reset(int Breite, int Höhe)
        {
            // Lock with offset and size 0 maps the whole buffer.
            CustomVertex.TransformedTextured[] verts = (CustomVertex.TransformedTextured[])vertexBuffer.Lock(0, 0);

            // Corners run clockwise from the top left: (0,0), (Breite,0), (Breite,Höhe), (0,Höhe).
            // Each corner gets texture coordinates of 0 or 1, so the whole image stretches over
            // the window, e.g. over 800 by 600 pixels.
            verts[0].Position = new Vector4(0.0f, 0, 0f, 1.0f);

            verts[0].Tu = 0;
            verts[0].Tv = 0;

            verts[1].Position = new Vector4(Breite, 0, 0f ,1.0f);

            verts[1].Tu = 1;
            verts[1].Tv = 0;

            verts[2].Position = new Vector4(Breite, Höhe, 0f, 1.0f);

            verts[2].Tu = 1;
            verts[2].Tv = 1;

            verts[3].Position = new Vector4(0.0f, Höhe,0f, 1.0f);

            verts[3].Tu = 0;
            verts[3].Tv = 1;

            vertexBuffer.Unlock();
        }
    }
}

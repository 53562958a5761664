using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace soldaTec
{
    /// <summary>
    /// Reads an animated GIF file: its frames, each drawn whole, and their delays.
    /// </summary>
    public class GifDecoder
    {
        private Image<Rgba32> gif;

        public void Read(string name)
        {
            this.gif = Image.Load<Rgba32>(name);
        }

        public int GetFrameCount()
        {
            return this.gif.Frames.Count;
        }

        /// <summary>Frame n's delay in milliseconds.</summary>
        public int GetDelay(int n)
        {
            // GIF delays are stored in hundredths of a second, so 7 becomes 70 ms and 0 stays 0.
            return this.gif.Frames[n].Metadata.GetGifMetadata().FrameDelay * 10;
        }

        public System.Drawing.Image GetFrame(int n)
        {
            // The frame goes through PNG so that System.Drawing can load it.
            MemoryStream stream = new MemoryStream();
            using (Image<Rgba32> frame = this.gif.Frames.CloneFrame(n))
            {
                frame.SaveAsPng(stream);
            }
            stream.Position = 0;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(stream))
            {
                // Copying detaches the result from the stream-backed bitmap, which is disposed on
                // return.
                return new System.Drawing.Bitmap(bitmap);
            }
        }
    }
}

using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;

namespace soldaTec
{
    /// <summary>
    /// Writes frames into an animated GIF file: Start, the settings, AddFrame for each frame,
    /// then Finish writes the file.
    /// </summary>
    public class AnimatedGifEncoder
    {
        private string path;

        private Image<Rgba32> gif;

        /// <summary>The frame delay in hundredths of a second, as a GIF stores it.</summary>
        private int delay;

        private int repeat;

        public void Start(string file)
        {
            this.path = file;
        }

        /// <summary>Sets the delay of the frames added after it, in milliseconds.</summary>
        public void SetDelay(int ms)
        {
            this.delay = (int)Math.Round(ms / 10f);
        }

        /// <summary>How often the animation plays again; 0 loops forever.</summary>
        public void SetRepeat(int iter)
        {
            this.repeat = iter;
        }

        public void AddFrame(System.Drawing.Image im)
        {
            MemoryStream stream = new MemoryStream();
            im.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            using (Image<Rgba32> frame = Image.Load<Rgba32>(stream))
            {
                if (this.gif == null)
                {
                    this.gif = frame.Clone();
                    this.gif.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = this.delay;
                    return;
                }
                this.gif.Frames.AddFrame(frame.Frames.RootFrame).Metadata.GetGifMetadata().FrameDelay = this.delay;
            }
        }

        public void Finish()
        {
            this.gif.Metadata.GetGifMetadata().RepeatCount = (ushort)this.repeat;
            this.gif.SaveAsGif(this.path);
            this.gif.Dispose();
            this.gif = null;
        }
    }
}

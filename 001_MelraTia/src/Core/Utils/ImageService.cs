/*
 * Scales a photo to a width of 248 pixels, keeping its aspect ratio, and returns it as a bare PNG
 * base64 string without the data-URI prefix. For example, a 1240×930 image uses a scale of 0.2 and
 * comes out as 248×186. Null input returns null.
 */
using System;
using Newtonsoft.Json;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace MelraTia.Core.Utils
{
    public static class ImageService
    {
        private const int DEFAULT_WIDTH = 248;

        public static string ResizePhoto(byte[] photo)
        {
            if (photo is null) return null;

            var image = Image.Load<Rgba32>(photo);
            var originalWidth = image.Width;
            var originalHeight = image.Height;
            var scale = (double)DEFAULT_WIDTH / originalWidth;
            int newHeight = (int)Math.Round(scale * originalHeight);

            image.Mutate(d => d.Resize(DEFAULT_WIDTH, newHeight));
            var newPhoto = image.ToBase64String(SixLabors.ImageSharp.Formats.Png.PngFormat.Instance).Replace("data:image/png;base64,", string.Empty);

            return newPhoto;
        }
    }
}

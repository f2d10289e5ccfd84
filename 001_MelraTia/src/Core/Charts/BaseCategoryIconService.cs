/*
 * Shared base for category icon services that return SkiaSharp bitmaps. Subclasses supply the
 * lookups, and the helpers tint a bitmap or load one over HTTP.
 */
using meltania.Proxies.MyProject;
using SkiaSharp;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace MelraTia.Core.Charts
{
	public abstract class BaseCategoryIconService : ICategoryIconService
	{
		private Stopwatch stopwatch = new Stopwatch();

		protected SKColor IconColor = SKColor.Parse("#55667b");
		public abstract SKBitmap GetIconForCategory(CategoryType type);

		public abstract SKBitmap FromResource(string filename);

		/// <summary>
		/// Works on the passed bitmap itself. Every pixel takes the given color but keeps its own
		/// alpha, so the icon's shape stays visible.
		/// </summary>
		protected SKBitmap RepaintBitmap(SKBitmap bitmap, SKColor color)
		{
			stopwatch.Restart();
			var pixels = bitmap.Pixels;
			int xa = bitmap.Width;
			int height = bitmap.Height;

			for (int x = 0; x < bitmap.Width; x++)
			{
				for (int y = 0; y < bitmap.Height; y++)
				{
					// The index height * x + y visits each value from 0 to width * height - 1
					// exactly once over the two loops.
					var i = height * x + y;
					var temp = pixels[i];
					pixels[i] = color.WithAlpha(temp.Alpha);
				}
			}
			bitmap.Pixels = pixels;
			return bitmap;
		}

		/// <summary>
		/// Returns null if the download or the decode throws.
		/// </summary>
		public async Task<SKBitmap> FromUrl(string url)
		{
			try
			{
				var httpClient = new HttpClient();
				var bytes = await httpClient.GetByteArrayAsync(url);

				var stream = new System.IO.MemoryStream(bytes);

				var bitmap = SKBitmap.Decode(stream);

				return bitmap;
			}
			catch (System.Exception)
			{
			}

			return null;
		}
	}
}

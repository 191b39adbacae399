/*
 * Runs the load and crop tasks as an app would, and decodes the PNGs they write. Load and Crop
 * each give a task a callback whose TaskCompletionSource completes with the callback's arguments
 * or faults with the Java exception's text. Each then waits up to 30 seconds on that task. Every
 * output path lies in one temporary directory made once per run.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using Android.App;
using Android.Graphics;
using Com.Pellavex.Ucrop.Callback;
using Com.Pellavex.Ucrop.Model;
using Com.Pellavex.Ucrop.Task;
using Uri = Android.Net.Uri;

namespace Pellavex.Ucrop.Tests;

// Runs the tasks as a program does, and reads back what they wrote.
static class Host {
	public static readonly string Output = Directory.CreateTempSubdirectory ("ucrop-tests").FullName;

	public static string Data (string name) => System.IO.Path.Combine (AppContext.BaseDirectory, "data", name);

	public static string Out (string name) => System.IO.Path.Combine (Output, name);

	public static Uri FileUri (string path) => Uri.Parse (new System.Uri (path).AbsoluteUri)!;

	public static Task<(Bitmap Bitmap, ExifInfo Exif, string Input, string Output)> Load (string path, int width, int height)
	{
		var callback = new LoadCallback ();
		new BitmapLoadTask (Application.Context, FileUri (path), FileUri (Out ("loaded.jpg")), width, height, callback).Execute ();
		// WaitAsync faults with a TimeoutException if neither callback method runs, so a stuck
		// task fails the test instead of hanging it.
		return callback.Result.Task.WaitAsync (TimeSpan.FromSeconds (30));
	}

	public static Task<(Uri Uri, int Left, int Top, int Width, int Height)> Crop (Bitmap? view, RectF cropRect, RectF imageRect, float scale, float angle, CropParameters parameters)
	{
		var callback = new CropCallback ();
		new BitmapCropTask (view, new ImageState (cropRect, imageRect, scale, angle), parameters, callback).Execute ();
		return callback.Result.Task.WaitAsync (TimeSpan.FromSeconds (30));
	}

	sealed class LoadCallback : Java.Lang.Object, IBitmapLoadCallback {
		public readonly TaskCompletionSource<(Bitmap, ExifInfo, string, string)> Result = new ();

		public void OnBitmapLoaded (Bitmap p0, ExifInfo p1, string p2, string p3) => Result.SetResult ((p0, p1, p2, p3));

		/// <summary>
		/// ToString keeps the Java class name, which the tests look for in the message.
		/// </summary>
		public void OnFailure (Java.Lang.Exception p0) => Result.SetException (new Exception (p0.ToString ()));
	}

	sealed class CropCallback : Java.Lang.Object, IBitmapCropCallback {
		public readonly TaskCompletionSource<(Uri, int, int, int, int)> Result = new ();

		public void OnBitmapCropped (Uri p0, int p1, int p2, int p3, int p4) => Result.SetResult ((p0, p1, p2, p3, p4));

		public void OnCropFailure (Java.Lang.Throwable p0) => Result.SetException (new Exception (p0.ToString ()));
	}
}

// An 8-bit PNG as the native crop writes it: size, and the colour of a pixel.
sealed class Png {
	readonly byte[] pixels;
	readonly int channels;

	public Png (string path)
	{
		byte[] file = File.ReadAllBytes (path);
		// Width and height are the first IHDR fields, after the 8-byte signature and the chunk's
		// length and type.
		Width = BinaryPrimitives.ReadInt32BigEndian (file.AsSpan (16));
		Height = BinaryPrimitives.ReadInt32BigEndian (file.AsSpan (20));
		// Colour type 0 is grey, 4 is grey with alpha and 6 is RGBA; any other type is read as
		// three channels.
		channels = file [25] switch { 0 => 1, 4 => 2, 6 => 4, _ => 3 };
		var compressed = new MemoryStream ();
		// Besides its data, each chunk has 12 bytes of length, type and CRC; all IDAT data is
		// joined before inflating.
		for (int at = 8; at < file.Length; at += 12 + BinaryPrimitives.ReadInt32BigEndian (file.AsSpan (at))) {
			if (Encoding.ASCII.GetString (file, at + 4, 4) == "IDAT")
				compressed.Write (file, at + 8, BinaryPrimitives.ReadInt32BigEndian (file.AsSpan (at)));
		}
		compressed.Position = 0;
		var raw = new MemoryStream ();
		new ZLibStream (compressed, CompressionMode.Decompress).CopyTo (raw);
		byte[] rows = raw.ToArray ();
		int stride = Width * channels;
		pixels = new byte [Height * stride];
		for (int y = 0; y < Height; y++) {
			for (int x = 0; x < stride; x++) {
				// a, b and c are the same channel in the pixels to the left, above and above-left,
				// and are zero past an edge; each row's data follows one filter-type byte.
				int a = x >= channels ? pixels [y * stride + x - channels] : 0;
				int b = y > 0 ? pixels [(y - 1) * stride + x] : 0;
				int c = x >= channels && y > 0 ? pixels [(y - 1) * stride + x - channels] : 0;
				int p = a + b - c, pa = Math.Abs (p - a), pb = Math.Abs (p - b), pc = Math.Abs (p - c);
				int predictor = rows [y * (stride + 1)] switch {
					1 => a, 2 => b, 3 => (a + b) / 2,
					4 => pa <= pb && pa <= pc ? a : pb <= pc ? b : c,
					_ => 0,
				};
				// The byte cast wraps modulo 256, as PNG filtering requires.
				pixels [y * stride + x] = (byte) (rows [y * (stride + 1) + 1 + x] + predictor);
			}
		}
	}

	public int Width { get; }
	public int Height { get; }

	// "red", "blue", "grey" or "other", by the strongest channel.
	public string Colour (int x, int y)
	{
		// For example, (50, 50) in a 100-wide RGBA image starts at byte (50*100+50)*4 = 20200.
		int at = (y * Width + x) * channels;
		// With one or two channels, g and b read the grey byte, so any such pixel reads as grey.
		int r = pixels [at], g = pixels [at + (channels > 2 ? 1 : 0)], b = pixels [at + (channels > 2 ? 2 : 0)];
		return r > 200 && b < 60 ? "red" : b > 200 && r < 60 ? "blue" : r == g && g == b ? "grey" : "other";
	}
}

using Android.Graphics;
using Com.Pellavex.Ucrop.Model;
using Com.Pellavex.Ucrop.Task;
using static Pellavex.Ucrop.Tests.Host;

namespace Pellavex.Ucrop.Tests;

// halves.png is 200x100, its left half red and its right half blue; halves16.png likewise, at 16
// bits a channel, and halves-101.png at 200x101; grey-alpha.png is 100x100, grey with alpha.
public class BitmapCropTaskTests {
	static CropParameters Parameters (string output, int max = 0, Bitmap.CompressFormat? format = null, ExifInfo? exif = null, string? input = null) =>
		new CropParameters (max, max, format ?? Bitmap.CompressFormat.Png, 90, input ?? Data ("halves.png"), Out (output), exif ?? new ExifInfo (1, 0, 1));

	static async Task<Bitmap> View () => (await Load (Data ("halves.png"), 1000, 1000)).Bitmap;

	[Fact]
	public async Task CropsTheFramedRegion ()
	{
		var result = await Crop (await View (), new RectF (100, 0, 200, 100), new RectF (0, 0, 200, 100), 1, 0, Parameters ("right.png"));
		Assert.Equal (($"file://{Out ("right.png")}", 100, 0, 100, 100), (result.Uri.ToString (), result.Left, result.Top, result.Width, result.Height));
		var png = new Png (Out ("right.png"));
		Assert.Equal ((100, 100, "blue", "blue"), (png.Width, png.Height, png.Colour (0, 0), png.Colour (99, 99)));
	}

	[Fact]
	public async Task ScalesResizesAndTurnsBeforeTakingTheRegion ()
	{
		// The view scaled by 2: the same region of the image.
		var scaled = await Crop (await View (), new RectF (200, 0, 400, 200), new RectF (0, 0, 400, 200), 2, 0, Parameters ("scaled.png"));
		Assert.Equal ((100, 0, 100, 100), (scaled.Left, scaled.Top, scaled.Width, scaled.Height));

		// A largest result of 50x50.
		var resized = await Crop (await View (), new RectF (100, 0, 200, 100), new RectF (0, 0, 200, 100), 1, 0, Parameters ("resized.png", 50));
		Assert.Equal ((50, 50), (resized.Width, resized.Height));
		Assert.Equal ("blue", new Png (Out ("resized.png")).Colour (25, 25));

		// Turned a quarter clockwise onto a 100x200 canvas: the blue half is below.
		var turned = await Crop (await View (), new RectF (0, 100, 100, 200), new RectF (0, 0, 200, 100), 1, 90, Parameters ("turned.png"));
		Assert.Equal ((0, 100, 100, 100), (turned.Left, turned.Top, turned.Width, turned.Height));
		Assert.Equal ("blue", new Png (Out ("turned.png")).Colour (50, 50));

		// Exif orientation 6 from the load, and a view bitmap subsampled by 4 (75x100 of 300x400).
		var loaded = await Load (Data ("rotated90.jpg"), 100, 100);
		var exif = await Crop (loaded.Bitmap, new RectF (0, 0, 75, 50), new RectF (0, 0, 75, 100), 1, 0, Parameters ("exif.png", exif: loaded.Exif, input: loaded.Input));
		Assert.Equal ((0, 0, 300, 200), (exif.Left, exif.Top, exif.Width, exif.Height));
		Assert.Equal ("red", new Png (Out ("exif.png")).Colour (150, 100));

		// 200x101 subsampled by 2 to 100x51: a frame of the whole view still lies in the image.
		var odd = await Load (Data ("halves-101.png"), 100, 100);
		var whole = await Crop (odd.Bitmap, new RectF (0, 0, 100, 51), new RectF (0, 0, 100, 51), 1, 0, Parameters ("whole.png", input: odd.Input));
		Assert.Equal ((0, 0, 198, 101), (whole.Left, whole.Top, whole.Width, whole.Height));

		// JPEG at the given quality.
		await Crop (await View (), new RectF (0, 0, 100, 100), new RectF (0, 0, 200, 100), 1, 0, Parameters ("left.jpg", format: Bitmap.CompressFormat.Jpeg));
		Assert.Equal (new byte [] { 0xFF, 0xD8 }, File.ReadAllBytes (Out ("left.jpg")) [..2]);
	}

	[Fact]
	public async Task FailsWithoutAnImageOrARegion ()
	{
		var rect = new RectF (0, 0, 200, 100);
		var view = await View ();
		var missing = await Assert.ThrowsAsync<Exception> (() => Crop (view, rect, rect, 1, 0, Parameters ("none.png", input: Out ("missing.png"))));
		Assert.Contains ("java.io.FileNotFoundException", missing.Message);
		await Assert.ThrowsAsync<Exception> (() => Crop (null, rect, rect, 1, 0, Parameters ("none.png")));
		await Assert.ThrowsAsync<Exception> (() => Crop (view, new RectF (0, 0, 0, 100), rect, 1, 0, Parameters ("none.png")));
		// Unturned, the lower half of a 100x200 canvas lies outside the image: cropCImg refuses it.
		var outside = await Assert.ThrowsAsync<Exception> (() => Crop (view, new RectF (0, 100, 100, 200), rect, 1, 0, Parameters ("none.png")));
		Assert.Contains ("could not be cropped", outside.Message);
		Assert.False (File.Exists (Out ("none.png")));
	}

	[Fact]
	public void CropCImgWritesTheRegionOrRefuses ()
	{
		Assert.True (BitmapCropTask.CropCImg (Data ("halves.png"), Out ("direct.png"), 0, 0, 100, 100, 0, 1, 1, 100, 0, 1));
		Assert.Equal ("red", new Png (Out ("direct.png")).Colour (50, 50));

		// Mirrored by Exif: the red half lies right.
		Assert.True (BitmapCropTask.CropCImg (Data ("halves.png"), Out ("mirrored.png"), 0, 0, 100, 100, 0, 1, 1, 100, 0, -1));
		Assert.Equal ("blue", new Png (Out ("mirrored.png")).Colour (50, 50));

		// 16 bits a channel: scaled to 8.
		Assert.True (BitmapCropTask.CropCImg (Data ("halves16.png"), Out ("wide.png"), 0, 0, 100, 100, 0, 1, 1, 100, 0, 1));
		Assert.Equal ("red", new Png (Out ("wide.png")).Colour (50, 50));

		// Grey and alpha as JPEG: the grey alone.
		Assert.True (BitmapCropTask.CropCImg (Data ("grey-alpha.png"), Out ("grey.jpg"), 0, 0, 100, 100, 0, 1, 0, 100, 0, 1));
		Assert.True (BitmapCropTask.CropCImg (Out ("grey.jpg"), Out ("grey.png"), 0, 0, 100, 100, 0, 1, 1, 100, 0, 1));
		Assert.Equal ("grey", new Png (Out ("grey.png")).Colour (50, 50));

		Assert.False (BitmapCropTask.CropCImg (Data ("halves.png"), Out ("outside.png"), 150, 0, 100, 100, 0, 1, 1, 100, 0, 1));
		Assert.False (BitmapCropTask.CropCImg (Data ("halves.png"), Out ("webp.png"), 0, 0, 100, 100, 0, 1, 2, 100, 0, 1));
		Assert.False (BitmapCropTask.CropCImg (Out ("missing.png"), Out ("missing-out.png"), 0, 0, 10, 10, 0, 1, 1, 100, 0, 1));
	}
}

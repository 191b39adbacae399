/*
 * Loads sample images through Host.Load, then checks the bitmap size, the Exif data and paths it
 * reports, and the failure text for bad input.
 */
using static Pellavex.Ucrop.Tests.Host;

namespace Pellavex.Ucrop.Tests;

public class BitmapLoadTaskTests {
	[Fact]
	public async Task LoadsSubsampledAndUpright ()
	{
		// 400x300, Exif orientation 6: subsampled by 4, then turned a quarter clockwise.
		var jpeg = await Load (Data ("rotated90.jpg"), 100, 100);
		Assert.Equal ((75, 100), (jpeg.Bitmap.Width, jpeg.Bitmap.Height));
		Assert.NotNull (jpeg.Exif);
		// The reported paths are the ones behind the file URIs that Host.Load built.
		Assert.Equal ((Data ("rotated90.jpg"), Out ("loaded.jpg")), (jpeg.Input, jpeg.Output));

		// 200x100 with no Exif data keeps its proportions.
		var png = await Load (Data ("halves.png"), 100, 100);
		// A 200x100 image fitted to 100x100 is subsampled by 2.
		Assert.Equal ((100, 50), (png.Bitmap.Width, png.Bitmap.Height));
	}

	[Fact]
	public async Task FailsOnAMissingOrNonImageInput ()
	{
		var missing = await Assert.ThrowsAsync<Exception> (() => Load (Out ("missing.jpg"), 100, 100));
		Assert.Contains ("java.io.FileNotFoundException", missing.Message);

		File.WriteAllText (Out ("text.jpg"), "no image");
		var text = await Assert.ThrowsAsync<Exception> (() => Load (Out ("text.jpg"), 100, 100));
		// A .jpg name with text content fails as an IllegalArgumentException, not as a missing
		// file.
		Assert.Contains ("java.lang.IllegalArgumentException", text.Message);
	}
}

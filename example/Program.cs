// The library's example: plays the host as an app would, on the image and output folder given.
using Android.App;
using Android.Graphics;
using Com.Pellavex.Ucrop;
using Com.Pellavex.Ucrop.Callback;
using Com.Pellavex.Ucrop.Model;
using Com.Pellavex.Ucrop.Task;
using Uri = Android.Net.Uri;

// Exactly two arguments are needed; a usage error exits with 2, kept apart from the 1 returned
// when loading, cropping or CropCImg fails and the 0 of success.
if (args.Length != 2) {
	Console.Error.WriteLine ("usage: dotnet run --project example -- <image> <output folder>");
	return 2;
}
// Full paths are needed because System.Uri, used below to build file URIs, does not accept a
// relative path.
string input = System.IO.Path.GetFullPath (args [0]), folder = System.IO.Path.GetFullPath (args [1]);
string jpeg = System.IO.Path.Combine (folder, "cropped.jpg"), png = System.IO.Path.Combine (folder, "cropped.png");
Directory.CreateDirectory (folder);
Console.WriteLine ($"BuildConfig: {BuildConfig.VersionName} ({BuildConfig.VersionCode})");
try {
	var load = new LoadCallback ();
	// AbsoluteUri turns each path into a file URI string for Android's Uri.Parse; Execute only
	// starts the task, whose outcome reaches LoadCallback.
	new BitmapLoadTask (Application.Context, Uri.Parse (new System.Uri (input).AbsoluteUri), Uri.Parse (new System.Uri (jpeg).AbsoluteUri), 1000, 1000, load).Execute ();
	// Result completes when the callback fires; an OnFailure call makes this await throw, and the
	// catch below reports it.
	var (bitmap, exif, inputPath, outputPath) = await load.Result.Task;
	Console.WriteLine ($"Loaded: {bitmap.Width}x{bitmap.Height} bitmap of {inputPath}, output {outputPath}");

	var crop = new CropCallback ();
	// The centre half of the bitmap: an 800x600 bitmap gives left 200, top 150, right 600, bottom
	// 450.
	var cropRect = new RectF (bitmap.Width / 4f, bitmap.Height / 4f, bitmap.Width * 3 / 4f, bitmap.Height * 3 / 4f);
	// The image rectangle is the whole bitmap, with scale 1 and angle 0.
	var imageState = new ImageState (cropRect, new RectF (0, 0, bitmap.Width, bitmap.Height), 1, 0);
	new BitmapCropTask (bitmap, imageState, new CropParameters (0, 0, Bitmap.CompressFormat.Jpeg, 90, inputPath, outputPath, exif), crop).Execute ();
	var (uri, left, top, width, height) = await crop.Result.Task;
	Console.WriteLine ($"Cropped: {uri} from {left},{top}, {width}x{height}");

	// The centre half of cropped.jpg, which is upright and has no Exif data, written as PNG.
	int halfWidth = Math.Max (1, width / 2), halfHeight = Math.Max (1, height / 2);
	// Math.Max keeps each half at least 1, and the offsets centre it: a 400x300 crop gives 200x150
	// at 100,75, and a 1x1 crop gives 1x1 at 0,0.
	bool written = BitmapCropTask.CropCImg (outputPath, png, (width - halfWidth) / 2, (height - halfHeight) / 2, halfWidth, halfHeight, 0, 1, 1, 100, 0, 1);
	Console.WriteLine ($"CropCImg: {written}, {png}");
	return written ? 0 : 1;
} catch (Exception e) {
	Console.WriteLine ($"Failed: {e.Message}");
	return 1;
}

sealed class LoadCallback : Java.Lang.Object, IBitmapLoadCallback {
	/// <summary>
	/// Completed once by whichever callback Java calls; a second call would throw from
	/// TaskCompletionSource.
	/// </summary>
	public readonly TaskCompletionSource<(Bitmap, ExifInfo, string, string)> Result = new ();

	public void OnBitmapLoaded (Bitmap p0, ExifInfo p1, string p2, string p3) => Result.SetResult ((p0, p1, p2, p3));

	/// <summary>
	/// The Java exception becomes a managed Exception carrying its toString text, so awaiting
	/// Result throws it.
	/// </summary>
	public void OnFailure (Java.Lang.Exception p0) => Result.SetException (new Exception (p0.ToString ()));
}

sealed class CropCallback : Java.Lang.Object, IBitmapCropCallback {
	public readonly TaskCompletionSource<(Uri, int, int, int, int)> Result = new ();

	public void OnBitmapCropped (Uri p0, int p1, int p2, int p3, int p4) => Result.SetResult ((p0, p1, p2, p3, p4));

	public void OnCropFailure (Java.Lang.Throwable p0) => Result.SetException (new Exception (p0.ToString ()));
}

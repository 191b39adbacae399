package com.pellavex.ucrop.task;

import android.graphics.Bitmap;
import android.graphics.BitmapFactory;
import android.graphics.RectF;
import android.net.Uri;
import android.os.AsyncTask;
import com.pellavex.ucrop.callback.BitmapCropCallback;
import com.pellavex.ucrop.model.CropParameters;
import com.pellavex.ucrop.model.ExifInfo;
import com.pellavex.ucrop.model.ImageState;
import java.io.File;
import java.io.FileNotFoundException;
import java.io.IOException;

/**
 * Crops the framed region of the input image with the native cropCImg and writes the result to
 * the output path.
 */
public class BitmapCropTask extends AsyncTask<Void, Void, Throwable> {
    static {
        System.loadLibrary("ucrop");
    }

    private final Bitmap mViewBitmap;
    private final ImageState mImageState;
    private final CropParameters mCropParameters;
    private final BitmapCropCallback mCropCallback;
    private int mCropOffsetX;
    private int mCropOffsetY;
    private int mCroppedImageWidth;
    private int mCroppedImageHeight;

    public BitmapCropTask(Bitmap viewBitmap, ImageState imageState, CropParameters cropParameters, BitmapCropCallback cropCallback) {
        mViewBitmap = viewBitmap;
        mImageState = imageState;
        mCropParameters = cropParameters;
        mCropCallback = cropCallback;
    }

    public static native boolean cropCImg(String inputPath, String outputPath, int left, int top, int width, int height,
                                          float angle, float resizeScale, int format, int quality, int exifDegrees, int exifTranslation);

    @Override
    protected Throwable doInBackground(Void... params) {
        if (mViewBitmap == null) {
            return new NullPointerException("No bitmap to crop");
        }
        try {
            crop();
        } catch (Throwable throwable) {
            return throwable;
        }
        return null;
    }

    private void crop() throws IOException {
        String inputPath = mCropParameters.getImageInputPath();
        String outputPath = mCropParameters.getImageOutputPath();
        ExifInfo exifInfo = mCropParameters.getExifInfo();
        BitmapFactory.Options options = new BitmapFactory.Options();
        options.inJustDecodeBounds = true;
        BitmapFactory.decodeFile(inputPath, options);
        if (options.outWidth <= 0 || options.outHeight <= 0) {
            throw new FileNotFoundException("Input image could not be read: " + inputPath);
        }
        // The view bitmap may be subsampled: its pixels are scaled to the input's upright size, by the
        // smaller ratio of the two sides, so that a frame of the whole view still lies in the image.
        int uprightWidth = exifInfo.getExifDegrees() % 180 == 0 ? options.outWidth : options.outHeight;
        int uprightHeight = exifInfo.getExifDegrees() % 180 == 0 ? options.outHeight : options.outWidth;
        float ratio = Math.min((float) uprightWidth / mViewBitmap.getWidth(), (float) uprightHeight / mViewBitmap.getHeight());
        RectF cropRect = mImageState.getCropRect();
        RectF imageRect = mImageState.getCurrentImageRect();
        float scale = mImageState.getCurrentScale();
        mCropOffsetX = Math.round((cropRect.left - imageRect.left) / scale * ratio);
        mCropOffsetY = Math.round((cropRect.top - imageRect.top) / scale * ratio);
        int width = Math.round(cropRect.width() / scale * ratio);
        int height = Math.round(cropRect.height() / scale * ratio);
        if (width <= 0 || height <= 0) {
            throw new IllegalArgumentException("Crop region is empty");
        }
        float resizeScale = 1;
        int maxX = mCropParameters.getMaxResultImageSizeX();
        int maxY = mCropParameters.getMaxResultImageSizeY();
        if (maxX > 0 && maxY > 0) {
            resizeScale = Math.min(resizeScale, Math.min((float) maxX / width, (float) maxY / height));
        }
        if (!cropCImg(inputPath, outputPath, mCropOffsetX, mCropOffsetY, width, height, mImageState.getCurrentAngle(), resizeScale,
                mCropParameters.getCompressFormat().ordinal(), mCropParameters.getCompressQuality(),
                exifInfo.getExifDegrees(), exifInfo.getExifTranslation())) {
            throw new IOException("Image could not be cropped: " + inputPath);
        }
        BitmapFactory.decodeFile(outputPath, options);
        mCroppedImageWidth = options.outWidth;
        mCroppedImageHeight = options.outHeight;
    }

    @Override
    protected void onPostExecute(Throwable t) {
        if (t == null) {
            mCropCallback.onBitmapCropped(Uri.fromFile(new File(mCropParameters.getImageOutputPath())), mCropOffsetX, mCropOffsetY, mCroppedImageWidth, mCroppedImageHeight);
        } else {
            mCropCallback.onCropFailure(t);
        }
    }
}

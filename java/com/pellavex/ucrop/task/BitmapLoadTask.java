package com.pellavex.ucrop.task;

import android.content.Context;
import android.graphics.Bitmap;
import android.graphics.BitmapFactory;
import android.graphics.Matrix;
import android.media.ExifInterface;
import android.net.Uri;
import android.os.AsyncTask;
import com.pellavex.ucrop.callback.BitmapLoadCallback;
import com.pellavex.ucrop.model.ExifInfo;
import java.io.IOException;
import java.io.InputStream;

/**
 * Loads the image at the input URI, subsampled by a power of two so that it fits the required
 * size, and turned upright by its Exif orientation.
 */
public class BitmapLoadTask extends AsyncTask<Void, Void, BitmapLoadTask.BitmapWorkerResult> {
    private final Context mContext;
    private final Uri mInputUri;
    private final Uri mOutputUri;
    private final int mRequiredWidth;
    private final int mRequiredHeight;
    private final BitmapLoadCallback mBitmapLoadCallback;

    public static class BitmapWorkerResult {
        Bitmap mBitmapResult;
        ExifInfo mExifInfo;
        Exception mBitmapWorkerException;

        public BitmapWorkerResult(Bitmap bitmapResult, ExifInfo exifInfo) {
            mBitmapResult = bitmapResult;
            mExifInfo = exifInfo;
        }

        public BitmapWorkerResult(Exception bitmapWorkerException) {
            mBitmapWorkerException = bitmapWorkerException;
        }
    }

    public BitmapLoadTask(Context context, Uri inputUri, Uri outputUri, int requiredWidth, int requiredHeight, BitmapLoadCallback loadCallback) {
        mContext = context;
        mInputUri = inputUri;
        mOutputUri = outputUri;
        mRequiredWidth = requiredWidth;
        mRequiredHeight = requiredHeight;
        mBitmapLoadCallback = loadCallback;
    }

    @Override
    protected BitmapWorkerResult doInBackground(Void... params) {
        try {
            BitmapFactory.Options options = new BitmapFactory.Options();
            options.inJustDecodeBounds = true;
            decode(options);
            if (options.outWidth <= 0 || options.outHeight <= 0) {
                throw new IllegalArgumentException("Image size could not be read: " + mInputUri);
            }
            options.inSampleSize = calculateInSampleSize(options, mRequiredWidth, mRequiredHeight);
            options.inJustDecodeBounds = false;
            Bitmap bitmap = decode(options);
            if (bitmap == null) {
                throw new IllegalArgumentException("Image could not be decoded: " + mInputUri);
            }
            ExifInfo exifInfo;
            try (InputStream stream = mContext.getContentResolver().openInputStream(mInputUri)) {
                exifInfo = getExifInfo(new ExifInterface(stream).getAttributeInt(ExifInterface.TAG_ORIENTATION, ExifInterface.ORIENTATION_NORMAL));
            }
            Matrix matrix = new Matrix();
            if (exifInfo.getExifTranslation() == -1) {
                matrix.postScale(-1, 1);
            }
            matrix.postRotate(exifInfo.getExifDegrees());
            return new BitmapWorkerResult(Bitmap.createBitmap(bitmap, 0, 0, bitmap.getWidth(), bitmap.getHeight(), matrix, true), exifInfo);
        } catch (Exception e) {
            return new BitmapWorkerResult(e);
        }
    }

    private Bitmap decode(BitmapFactory.Options options) throws IOException {
        try (InputStream stream = mContext.getContentResolver().openInputStream(mInputUri)) {
            return BitmapFactory.decodeStream(stream, null, options);
        }
    }

    /** The smallest power of two by which neither side of the image exceeds the required size. */
    private static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight) {
        int inSampleSize = 1;
        while ((options.outWidth + inSampleSize - 1) / inSampleSize > reqWidth || (options.outHeight + inSampleSize - 1) / inSampleSize > reqHeight) {
            inSampleSize *= 2;
        }
        return inSampleSize;
    }

    /** Degrees to turn clockwise, after a horizontal mirror where the translation is -1. */
    private static ExifInfo getExifInfo(int exifOrientation) {
        switch (exifOrientation) {
            case ExifInterface.ORIENTATION_FLIP_HORIZONTAL: return new ExifInfo(exifOrientation, 0, -1);
            case ExifInterface.ORIENTATION_ROTATE_180: return new ExifInfo(exifOrientation, 180, 1);
            case ExifInterface.ORIENTATION_FLIP_VERTICAL: return new ExifInfo(exifOrientation, 180, -1);
            case ExifInterface.ORIENTATION_TRANSPOSE: return new ExifInfo(exifOrientation, 270, -1);
            case ExifInterface.ORIENTATION_ROTATE_90: return new ExifInfo(exifOrientation, 90, 1);
            case ExifInterface.ORIENTATION_TRANSVERSE: return new ExifInfo(exifOrientation, 90, -1);
            case ExifInterface.ORIENTATION_ROTATE_270: return new ExifInfo(exifOrientation, 270, 1);
            default: return new ExifInfo(exifOrientation, 0, 1);
        }
    }

    @Override
    protected void onPostExecute(BitmapWorkerResult result) {
        if (result.mBitmapWorkerException == null) {
            mBitmapLoadCallback.onBitmapLoaded(result.mBitmapResult, result.mExifInfo, mInputUri.getPath(), mOutputUri.getPath());
        } else {
            mBitmapLoadCallback.onFailure(result.mBitmapWorkerException);
        }
    }
}

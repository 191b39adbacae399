// Stands in for Android's BitmapFactory: decodes with javax.imageio, reading only the size when
// inJustDecodeBounds is set, and every inSampleSize-th pixel otherwise.
package android.graphics;

import java.io.FileInputStream;
import java.io.IOException;
import java.io.InputStream;
import java.util.Iterator;
import javax.imageio.ImageIO;
import javax.imageio.ImageReadParam;
import javax.imageio.ImageReader;
import javax.imageio.stream.ImageInputStream;

public class BitmapFactory {
    public static class Options {
        public boolean inJustDecodeBounds;
        public int inSampleSize;
        public int outWidth;
        public int outHeight;
    }

    public static Bitmap decodeFile(String pathName, Options opts) {
        try (InputStream stream = new FileInputStream(pathName)) {
            return decodeStream(stream, null, opts);
        } catch (IOException e) {
            opts.outWidth = opts.outHeight = -1;
            return null;
        }
    }

    public static Bitmap decodeStream(InputStream is, Rect outPadding, Options opts) {
        opts.outWidth = opts.outHeight = -1;
        try (ImageInputStream input = ImageIO.createImageInputStream(is)) {
            Iterator<ImageReader> readers = ImageIO.getImageReaders(input);
            if (!readers.hasNext()) {
                return null;
            }
            ImageReader reader = readers.next();
            reader.setInput(input);
            if (opts.inJustDecodeBounds) {
                opts.outWidth = reader.getWidth(0);
                opts.outHeight = reader.getHeight(0);
                return null;
            }
            ImageReadParam param = reader.getDefaultReadParam();
            int sample = Math.max(1, opts.inSampleSize);
            param.setSourceSubsampling(sample, sample, 0, 0);
            Bitmap bitmap = new Bitmap(reader.read(0, param));
            opts.outWidth = bitmap.getWidth();
            opts.outHeight = bitmap.getHeight();
            return bitmap;
        } catch (IOException e) {
            return null;
        }
    }
}

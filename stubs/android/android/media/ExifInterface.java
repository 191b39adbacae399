// Stands in for Android's ExifInterface: reads the orientation tag from a JPEG's Exif segment.
package android.media;

import java.io.BufferedInputStream;
import java.io.DataInputStream;
import java.io.IOException;
import java.io.InputStream;
import java.nio.ByteBuffer;
import java.nio.ByteOrder;

public class ExifInterface {
    public static final String TAG_ORIENTATION = "Orientation";
    public static final int ORIENTATION_NORMAL = 1;
    public static final int ORIENTATION_FLIP_HORIZONTAL = 2;
    public static final int ORIENTATION_ROTATE_180 = 3;
    public static final int ORIENTATION_FLIP_VERTICAL = 4;
    public static final int ORIENTATION_TRANSPOSE = 5;
    public static final int ORIENTATION_ROTATE_90 = 6;
    public static final int ORIENTATION_TRANSVERSE = 7;
    public static final int ORIENTATION_ROTATE_270 = 8;

    private int orientation;

    public ExifInterface(InputStream inputStream) throws IOException {
        DataInputStream data = new DataInputStream(new BufferedInputStream(inputStream));
        if (data.readUnsignedShort() != 0xFFD8) {
            return;
        }
        // JPEG segments up to the image data: marker, length, then the segment's bytes.
        for (int marker = data.readUnsignedShort(); marker != 0xFFDA && (marker & 0xFF00) == 0xFF00; marker = data.readUnsignedShort()) {
            byte[] segment = new byte[data.readUnsignedShort() - 2];
            data.readFully(segment);
            if (marker == 0xFFE1 && segment.length > 14 && new String(segment, 0, 6, "ISO-8859-1").equals("Exif\0\0")) {
                readOrientation(ByteBuffer.wrap(segment, 6, segment.length - 6).slice());
                return;
            }
        }
    }

    // The TIFF header's byte order, then the first directory's entries: tag, type, count, value.
    private void readOrientation(ByteBuffer tiff) {
        tiff.order(tiff.get(0) == 'I' ? ByteOrder.LITTLE_ENDIAN : ByteOrder.BIG_ENDIAN);
        int directory = tiff.getInt(4);
        int count = tiff.getShort(directory) & 0xFFFF;
        for (int i = 0; i < count; i++) {
            int entry = directory + 2 + 12 * i;
            if ((tiff.getShort(entry) & 0xFFFF) == 0x0112) {
                orientation = tiff.getShort(entry + 8) & 0xFFFF;
            }
        }
    }

    public int getAttributeInt(String tag, int defaultValue) {
        return TAG_ORIENTATION.equals(tag) && orientation != 0 ? orientation : defaultValue;
    }
}

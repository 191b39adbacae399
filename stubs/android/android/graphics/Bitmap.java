// Stands in for Android's Bitmap: an image held in a java.awt.image.BufferedImage.
package android.graphics;

import java.awt.Graphics2D;
import java.awt.Rectangle;
import java.awt.RenderingHints;
import java.awt.geom.AffineTransform;
import java.awt.geom.Rectangle2D;
import java.awt.image.BufferedImage;

public final class Bitmap {
    public enum CompressFormat { JPEG, PNG }

    final BufferedImage image;

    Bitmap(BufferedImage image) {
        this.image = image;
    }

    public int getWidth() {
        return image.getWidth();
    }

    public int getHeight() {
        return image.getHeight();
    }

    // The part of source transformed by m, moved so that its bounds start at 0, 0.
    public static Bitmap createBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, boolean filter) {
        Rectangle2D bounds = m.transform.createTransformedShape(new Rectangle(width, height)).getBounds2D();
        BufferedImage result = new BufferedImage((int) Math.round(bounds.getWidth()), (int) Math.round(bounds.getHeight()), BufferedImage.TYPE_INT_ARGB);
        Graphics2D g = result.createGraphics();
        if (filter) {
            g.setRenderingHint(RenderingHints.KEY_INTERPOLATION, RenderingHints.VALUE_INTERPOLATION_BILINEAR);
        }
        g.translate(-Math.round(bounds.getX()), -Math.round(bounds.getY()));
        g.transform(m.transform);
        g.drawImage(source.image.getSubimage(x, y, width, height), 0, 0, null);
        g.dispose();
        return new Bitmap(result);
    }
}

// Stands in for Android's Rect, which BitmapFactory.decodeStream names for its padding.
package android.graphics;

public final class Rect {
}

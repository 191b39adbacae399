// Stands in for Android's Context.
package android.content;

public abstract class Context {
    public ContentResolver getContentResolver() {
        return new ContentResolver();
    }
}

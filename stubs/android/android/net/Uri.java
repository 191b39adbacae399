// Stands in for Android's Uri, over java.net.URI.
package android.net;

import java.io.File;
import java.net.URI;
import java.net.URISyntaxException;

public class Uri {
    private final URI uri;

    private Uri(URI uri) {
        this.uri = uri;
    }

    public static Uri parse(String uriString) {
        return new Uri(URI.create(uriString));
    }

    public static Uri fromFile(File file) {
        try {
            return new Uri(new URI("file", "", file.getAbsolutePath(), null));
        } catch (URISyntaxException e) {
            throw new IllegalArgumentException(e);
        }
    }

    public String getScheme() {
        return uri.getScheme();
    }

    public String getPath() {
        return uri.getPath();
    }

    @Override
    public String toString() {
        return uri.toString();
    }
}

package com.pellavex.ucrop;

public final class BuildConfig {
    @Deprecated
    public static final String APPLICATION_ID = "com.pellavex.ucrop";
    public static final String BUILD_TYPE = "release";
    public static final boolean DEBUG = false;
    public static final String FLAVOR = "";
    public static final String LIBRARY_PACKAGE_NAME = "com.pellavex.ucrop";
    public static final int VERSION_CODE = 26;
    public static final String VERSION_NAME = "2.2.5-native";
}

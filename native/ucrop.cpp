// The pixel work of com.pellavex.ucrop.task.BitmapCropTask.cropCImg, on CImg.
#define cimg_display 0
#define cimg_use_jpeg
#define cimg_use_png
#include <CImg.h>
#include <jni.h>
#include <algorithm>
#include <cmath>
#include <cstdio>
#include <string>

using namespace cimg_library;

static std::string utf(JNIEnv *env, jstring text) {
    const char *chars = env->GetStringUTFChars(text, nullptr);
    std::string result(chars);
    env->ReleaseStringUTFChars(text, chars);
    return result;
}

// Loads a JPEG or PNG, mirrors it where exifTranslation is -1, turns it clockwise by exifDegrees,
// then by angle about its centre on a canvas that holds the whole turned image, takes the region,
// scales it by resizeScale and saves it as JPEG (format 0) or PNG (format 1). True once written.
extern "C" JNIEXPORT jboolean JNICALL
Java_com_pellavex_ucrop_task_BitmapCropTask_cropCImg(JNIEnv *env, jclass, jstring pathSource, jstring pathResult,
                                                     jint left, jint top, jint width, jint height, jfloat angle,
                                                     jfloat resizeScale, jint format, jint quality,
                                                     jint exifDegrees, jint exifTranslation) {
    if (format != 0 && format != 1) return JNI_FALSE;
    const std::string source = utf(env, pathSource), result = utf(env, pathResult);
    unsigned char magic[2] = {0, 0};
    std::FILE *file = std::fopen(source.c_str(), "rb");
    if (!file) return JNI_FALSE;
    const size_t read = std::fread(magic, 1, 2, file);
    std::fclose(file);
    cimg::exception_mode(0);
    try {
        CImg<unsigned char> img;
        if (read == 2 && magic[0] == 0xFF && magic[1] == 0xD8) img.load_jpeg(source.c_str());
        else if (read == 2 && magic[0] == 0x89 && magic[1] == 'P') {
            // A 16-bit PNG is scaled to 8 bits, not cut to its low byte.
            unsigned int bits = 8;
            CImg<unsigned short> png = CImg<unsigned short>::get_load_png(source.c_str(), &bits);
            if (bits == 16) png /= 257;
            img = png;
        }
        else return JNI_FALSE;
        if (exifTranslation == -1) img.mirror('x');
        img.rotate(exifDegrees);
        img.rotate(angle, 1, 0);
        if (width <= 0 || height <= 0 || left < 0 || top < 0 || left + width > img.width() || top + height > img.height())
            return JNI_FALSE;
        img.crop(left, top, left + width - 1, top + height - 1);
        if (resizeScale != 1)
            img.resize(std::max(1, (int) std::lround(width * resizeScale)), std::max(1, (int) std::lround(height * resizeScale)), -100, -100, 3);
        if (format == 0) {
            // JPEG has no alpha: grey and alpha keep the grey, RGBA keeps the RGB.
            if (img.spectrum() == 2 || img.spectrum() == 4) img.channels(0, img.spectrum() - 2);
            img.save_jpeg(result.c_str(), quality);
        } else {
            img.save_png(result.c_str());
        }
        return JNI_TRUE;
    } catch (CImgException &) {
        return JNI_FALSE;
    }
}

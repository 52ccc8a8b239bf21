/*
 * Per-frame kernels of the camera toolkit, reflected into ScriptC_Scripts and ScriptField_Spline:
 * camera YUV_420_888 planes to RGBA, rotation, gamma, negative to positive (invert), black and
 * white, and per-channel spline curves. Rendering.java drives them; every helper here is static so
 * that only the kernels and globals below are reflected.
 */
#pragma version(1)
#pragma rs java_package_name(com.norvonia.nativetools.camera)
#pragma rs_fp_relaxed

// Knots per channel curve; ChannelSpline.MAX_KNOTS is the same number.
#define SPLINE_KNOTS 16

// One channel curve on 0..1: knots (xs, ys) with xs rising, and for the segment that ends at knot
// i the coefficients as[i], bs[i] of
//   q(t) = (1-t)*ys[i-1] + t*ys[i] + t*(1-t)*((1-t)*as[i] + t*bs[i]),  t = (v-xs[i-1])/(xs[i]-xs[i-1]).
// tag is the number of knots in use; below 2 the channel passes unchanged.
typedef struct Spline {
    float as[SPLINE_KNOTS];
    float bs[SPLINE_KNOTS];
    float xs[SPLINE_KNOTS];
    float ys[SPLINE_KNOTS];
    short tag;
} Spline_t;

// YuvToRGB input: the three planes as 1D U8 allocations, the Y row stride (picWidth) and the
// row and pixel strides of the U and V planes.
rs_allocation ypsIn;
rs_allocation uIn;
rs_allocation vIn;
uint32_t picWidth;
uint32_t uvRowStride;
uint32_t uvPixelStride;

// Size of the source frame (blitInput for adjustRotate).
int width;
int height;
// Clockwise rotation of adjustRotate: 0, 90, 180 or 270.
int rotation;
// Seed of fillWithRandom.
int random;

// adjust and adjustRotate: out = bw(gamma(invert(in))).
float gamma = 1.0f;
bool forceBW = false;
bool invert = false;
// Prints the strides of the first pixel of YuvToRGB when compiled with true.
const bool logOnce = false;

// RGBA source of adjustRotate.
rs_allocation blitInput;

// Curves of the spline kernel.
Spline_t splineRed;
Spline_t splineGreen;
Spline_t splineBlue;

static float4 adjustColor(float4 c) {
    if (invert) {
        c.x = 1.0f - c.x;
        c.y = 1.0f - c.y;
        c.z = 1.0f - c.z;
    }
    if (gamma != 1.0f) {
        // gamma above 1 brightens the mid tones; the floor keeps 1/gamma finite.
        float e = 1.0f / fmax(gamma, 0.05f);
        c.x = pow(c.x, e);
        c.y = pow(c.y, e);
        c.z = pow(c.z, e);
    }
    if (forceBW) {
        float luma = 0.299f * c.x + 0.587f * c.y + 0.114f * c.z;
        c.x = luma;
        c.y = luma;
        c.z = luma;
    }
    return c;
}

static float curve(const Spline_t *s, float v) {
    int n = s->tag;
    if (n < 2)
        return v;
    if (v <= s->xs[0])
        return s->ys[0];
    if (v >= s->xs[n - 1])
        return s->ys[n - 1];
    int i = 1;
    while (i < n - 1 && v > s->xs[i])
        i++;
    float t = (v - s->xs[i - 1]) / (s->xs[i] - s->xs[i - 1]);
    float u = 1.0f - t;
    float q = u * s->ys[i - 1] + t * s->ys[i] + t * u * (u * s->as[i] + t * s->bs[i]);
    return clamp(q, 0.0f, 1.0f);
}

// One output pixel per (x, y) of the frame: full-range BT.601 (JFIF), as camera YUV_420_888 is.
uchar4 RS_KERNEL YuvToRGB(uint32_t x, uint32_t y) {
    uint32_t uvIndex = (y >> 1) * uvRowStride + (x >> 1) * uvPixelStride;
    float luma = (float) rsGetElementAt_uchar(ypsIn, y * picWidth + x);
    float u = (float) rsGetElementAt_uchar(uIn, uvIndex) - 128.0f;
    float v = (float) rsGetElementAt_uchar(vIn, uvIndex) - 128.0f;
    if (logOnce && x == 0 && y == 0) {
        rsDebug("YuvToRGB picWidth", picWidth);
        rsDebug("YuvToRGB uvRowStride", uvRowStride);
        rsDebug("YuvToRGB uvPixelStride", uvPixelStride);
    }
    float4 c;
    c.x = luma + 1.402f * v;
    c.y = luma - 0.344136f * u - 0.714136f * v;
    c.z = luma + 1.772f * u;
    c.w = 255.0f;
    return convert_uchar4(clamp(c, 0.0f, 255.0f));
}

uchar4 RS_KERNEL adjust(uchar4 in) {
    return rsPackColorTo8888(adjustColor(rsUnpackColor8888(in)));
}

// Output pixel (x, y) of the frame turned clockwise by rotation; width and height are the source's.
uchar4 RS_KERNEL adjustRotate(uint32_t x, uint32_t y) {
    uint32_t sx = x;
    uint32_t sy = y;
    if (rotation == 90) {
        sx = y;
        sy = height - 1 - x;
    } else if (rotation == 180) {
        sx = width - 1 - x;
        sy = height - 1 - y;
    } else if (rotation == 270) {
        sx = width - 1 - y;
        sy = x;
    }
    uchar4 in = rsGetElementAt_uchar4(blitInput, sx, sy);
    return rsPackColorTo8888(adjustColor(rsUnpackColor8888(in)));
}

uchar4 RS_KERNEL blit(uchar4 in) {
    return in;
}

// Noise that changes with the seed: a test pattern for the output surface.
uchar4 RS_KERNEL fillWithRandom(uint32_t x, uint32_t y) {
    uint32_t h = (x * 73856093u) ^ (y * 19349663u) ^ ((uint32_t) random * 83492791u);
    h ^= h >> 13;
    h *= 0x5bd1e995u;
    h ^= h >> 15;
    uchar4 c;
    c.x = (uchar) h;
    c.y = (uchar) (h >> 8);
    c.z = (uchar) (h >> 16);
    c.w = 255;
    return c;
}

uchar4 RS_KERNEL spline(uchar4 in) {
    float4 c = rsUnpackColor8888(in);
    c.x = curve(&splineRed, c.x);
    c.y = curve(&splineGreen, c.y);
    c.z = curve(&splineBlue, c.z);
    return rsPackColorTo8888(c);
}

package com.norvonia.nativetools.camera;

import android.graphics.ImageFormat;
import android.media.Image;
import android.renderscript.Allocation;
import android.renderscript.Element;
import android.renderscript.RenderScript;
import android.renderscript.ScriptIntrinsicLUT;
import android.renderscript.Type;
import android.util.Log;

import java.nio.ByteBuffer;
import java.util.ArrayList;
import java.util.LinkedHashMap;
import java.util.List;
import java.util.Map;
import java.util.Random;

/**
 * Draws a YUV_420_888 camera frame into an RGBA allocation (outTexture) through the kernels of
 * Scripts.rs: plain, turned and adjusted (gamma, black and white, negative to positive), through a
 * lookup table, through three channel curves, or through a spline preset kept here by id.
 * outTexture has the frame's size, or its turned size for the methods that take a rotation; a
 * Surface-backed one (USAGE_IO_OUTPUT) is sent on. The Blit methods return false and draw nothing
 * for a missing or mismatched input; Verbose logs why.
 */
public final class Rendering {
    public static final Random RANDOM = new Random();
    public static boolean Verbose = false;

    private static final String TAG = "Rendering";
    private static final Map<String, ChannelSplinePreset> presets = new LinkedHashMap<>();

    // Working set of one RenderScript context, remade when the context changes.
    private static RenderScript context;
    private static ScriptC_Scripts scripts;
    private static final Allocation[] planes = new Allocation[3];
    private static final byte[][] planeBytes = new byte[3][];
    private static Allocation frame;
    private static Allocation curved;

    public Rendering() {
    }

    public static synchronized List<String> GetAvailableSplinePresets() {
        return new ArrayList<>(presets.keySet());
    }

    /** Adds the preset id, or replaces its curves, and builds its lookup table. */
    public static synchronized boolean AddUpdateSplinesPreset(RenderScript rs, String id, ChannelSpline red, ChannelSpline green, ChannelSpline blue) {
        if (rs == null || id == null || !usable(red) || !usable(green) || !usable(blue)) {
            log("AddUpdateSplinesPreset " + id + ": no context or an invalid curve");
            return false;
        }
        try {
            prepare(rs);
            ChannelSplinePreset preset = presets.get(id);
            if (preset == null) {
                preset = new ChannelSplinePreset();
                preset.id = id;
                presets.put(id, preset);
            }
            preset.splineR = red;
            preset.splineG = green;
            preset.splineB = blue;
            preset.CreateLUT(rs);
            log("AddUpdateSplinesPreset " + id + ": " + describe(red) + describe(green) + describe(blue));
            return true;
        } catch (RuntimeException e) {
            return failed("AddUpdateSplinesPreset", e);
        }
    }

    /** The frame turned clockwise by rotation, then inverted, gamma-corrected and made grey as asked. */
    public static synchronized boolean BlitAdjust(RenderScript rs, ScriptC_Scripts renderer, Image image, Allocation outTexture, int rotation, float gamma, boolean bw, boolean invert) {
        try {
            int turn = quarterTurn(rotation);
            if (renderer == null || turn < 0 || !upload(rs, renderer, image) || !turned(outTexture, image, turn))
                return false;
            frame = rgba(rs, frame, image);
            renderer.forEach_YuvToRGB(frame);
            return adjustRotate(renderer, frame, outTexture, turn, gamma, bw, invert);
        } catch (RuntimeException e) {
            return failed("BlitAdjust", e);
        }
    }

    /** Three channel curves applied to the frame, then gamma and black and white. */
    public static synchronized boolean BlitWithFiltersYuv420888toRGB(RenderScript rs, Image image, Allocation outTexture, ChannelSpline red, ChannelSpline green, ChannelSpline blue, float gamma, boolean bw) {
        try {
            if (!usable(red) || !usable(green) || !usable(blue) || !uploadOwn(rs, image) || !turned(outTexture, image, 0))
                return false;
            scripts.set_splineRed(ChannelSpline.toItem(red));
            scripts.set_splineGreen(ChannelSpline.toItem(green));
            scripts.set_splineBlue(ChannelSpline.toItem(blue));
            frame = rgba(rs, frame, image);
            curved = rgba(rs, curved, image);
            scripts.forEach_YuvToRGB(frame);
            scripts.forEach_spline(frame, curved);
            return adjust(curved, outTexture, gamma, bw);
        } catch (RuntimeException e) {
            return failed("BlitWithFiltersYuv420888toRGB", e);
        }
    }

    /** The frame through the lookup table, turned clockwise by rotation, then gamma. */
    public static synchronized boolean BlitWithLUT(RenderScript rs, ScriptC_Scripts renderer, ScriptIntrinsicLUT rendererLut, Image image, Allocation outTexture, int rotation, float gamma) {
        try {
            int turn = quarterTurn(rotation);
            if (renderer == null || rendererLut == null || turn < 0 || !upload(rs, renderer, image) || !turned(outTexture, image, turn))
                return false;
            frame = rgba(rs, frame, image);
            curved = rgba(rs, curved, image);
            renderer.forEach_YuvToRGB(frame);
            rendererLut.forEach(frame, curved);
            return adjustRotate(renderer, curved, outTexture, turn, gamma, false, false);
        } catch (RuntimeException e) {
            return failed("BlitWithLUT", e);
        }
    }

    /** The frame through the lookup table of the preset presetId, then gamma and black and white. */
    public static synchronized boolean BlitWithPresetYuv420888toRGB(RenderScript rs, Image image, Allocation outTexture, String presetId, float gamma, boolean bw) {
        try {
            ChannelSplinePreset preset = presetId == null ? null : presets.get(presetId);
            if (preset == null) {
                log("BlitWithPresetYuv420888toRGB: no preset " + presetId);
                return false;
            }
            if (!uploadOwn(rs, image) || !turned(outTexture, image, 0))
                return false;
            if (preset.ScriptIntrinsicLUT == null)
                preset.CreateLUT(rs);
            frame = rgba(rs, frame, image);
            curved = rgba(rs, curved, image);
            scripts.forEach_YuvToRGB(frame);
            preset.ScriptIntrinsicLUT.forEach(frame, curved);
            return adjust(curved, outTexture, gamma, bw);
        } catch (RuntimeException e) {
            return failed("BlitWithPresetYuv420888toRGB", e);
        }
    }

    /** The frame as it is, converted to RGBA. */
    public static synchronized boolean BlitYuv420888toRGB(RenderScript rs, Image image, Allocation outTexture) {
        try {
            if (!uploadOwn(rs, image) || !turned(outTexture, image, 0))
                return false;
            scripts.forEach_YuvToRGB(outTexture);
            send(outTexture);
            return true;
        } catch (RuntimeException e) {
            return failed("BlitYuv420888toRGB", e);
        }
    }

    /** Fills outTexture with new noise: shows that the output surface takes frames. */
    public static synchronized void TestOutput(RenderScript rs, Allocation outTexture) {
        if (rs == null || outTexture == null)
            return;
        try {
            prepare(rs);
            scripts.set_random(RANDOM.nextInt());
            scripts.forEach_fillWithRandom(outTexture);
            send(outTexture);
        } catch (RuntimeException e) {
            failed("TestOutput", e);
        }
    }

    private static void prepare(RenderScript rs) {
        if (rs == context)
            return;
        context = rs;
        scripts = new ScriptC_Scripts(rs);
        for (int i = 0; i < planes.length; i++) {
            planes[i] = null;
            planeBytes[i] = null;
        }
        frame = null;
        curved = null;
        // The lookup tables belong to a context too.
        for (ChannelSplinePreset preset : presets.values())
            preset.CreateLUT(rs);
    }

    private static boolean uploadOwn(RenderScript rs, Image image) {
        if (rs == null)
            return false;
        prepare(rs);
        return upload(rs, scripts, image);
    }

    /** Hands the frame's planes, strides and size to the script; false for a frame that isn't YUV_420_888. */
    private static boolean upload(RenderScript rs, ScriptC_Scripts script, Image image) {
        if (rs == null || image == null || image.getFormat() != ImageFormat.YUV_420_888) {
            log("no context, or no YUV_420_888 frame");
            return false;
        }
        prepare(rs);
        Image.Plane[] p = image.getPlanes();
        script.set_ypsIn(plane(rs, 0, p[0].getBuffer()));
        script.set_uIn(plane(rs, 1, p[1].getBuffer()));
        script.set_vIn(plane(rs, 2, p[2].getBuffer()));
        script.set_picWidth(p[0].getRowStride());
        script.set_uvRowStride(p[1].getRowStride());
        script.set_uvPixelStride(p[1].getPixelStride());
        script.set_width(image.getWidth());
        script.set_height(image.getHeight());
        return true;
    }

    private static Allocation plane(RenderScript rs, int i, ByteBuffer buffer) {
        int size = buffer.remaining();
        if (planeBytes[i] == null || planeBytes[i].length != size) {
            planeBytes[i] = new byte[size];
            planes[i] = Allocation.createSized(rs, Element.U8(rs), size);
        }
        // A duplicate, so that the image's own buffer stays unread for others.
        buffer.duplicate().get(planeBytes[i]);
        planes[i].copyFrom(planeBytes[i]);
        return planes[i];
    }

    private static Allocation rgba(RenderScript rs, Allocation old, Image image) {
        if (old != null && old.getType().getX() == image.getWidth() && old.getType().getY() == image.getHeight())
            return old;
        return Allocation.createTyped(rs, Type.createXY(rs, Element.RGBA_8888(rs), image.getWidth(), image.getHeight()));
    }

    private static boolean adjust(Allocation in, Allocation out, float gamma, boolean bw) {
        scripts.set_gamma(gamma);
        scripts.set_forceBW(bw);
        scripts.set_invert(false);
        scripts.forEach_adjust(in, out);
        send(out);
        return true;
    }

    private static boolean adjustRotate(ScriptC_Scripts script, Allocation in, Allocation out, int turn, float gamma, boolean bw, boolean invert) {
        script.set_blitInput(in);
        script.set_rotation(turn);
        script.set_gamma(gamma);
        script.set_forceBW(bw);
        script.set_invert(invert);
        script.forEach_adjustRotate(out);
        send(out);
        return true;
    }

    /** rotation as 0, 90, 180 or 270; -1 when it isn't a quarter turn. */
    private static int quarterTurn(int rotation) {
        int turn = ((rotation % 360) + 360) % 360;
        if (turn % 90 != 0) {
            log("rotation " + rotation + " is not a quarter turn");
            return -1;
        }
        return turn;
    }

    /** out has the frame's size, width and height swapped for a turn of 90 or 270. */
    private static boolean turned(Allocation out, Image image, int turn) {
        if (out == null)
            return false;
        boolean swap = turn == 90 || turn == 270;
        int w = swap ? image.getHeight() : image.getWidth();
        int h = swap ? image.getWidth() : image.getHeight();
        if (out.getType().getX() == w && out.getType().getY() == h)
            return true;
        log("output " + out.getType().getX() + "x" + out.getType().getY() + " does not fit the frame " + w + "x" + h);
        return false;
    }

    private static void send(Allocation out) {
        if ((out.getUsage() & Allocation.USAGE_IO_OUTPUT) != 0)
            out.ioSend();
    }

    private static boolean usable(ChannelSpline spline) {
        return spline == null || spline.isValid();
    }

    private static String describe(ChannelSpline spline) {
        return spline == null ? " -" : " " + spline.tag + ":" + spline.xs.length;
    }

    private static void log(String message) {
        if (Verbose)
            Log.d(TAG, message);
    }

    private static boolean failed(String method, RuntimeException e) {
        if (Verbose)
            Log.e(TAG, method, e);
        return false;
    }
}

package com.norvonia.nativetools.camera;

import android.renderscript.Element;
import android.renderscript.RenderScript;
import android.renderscript.ScriptIntrinsicLUT;

/**
 * A named set of red, green and blue curves (Rendering keeps them by id), with the curves packed
 * for the spline kernel (cacheR/G/B) and baked into a 256-entry lookup table (ScriptIntrinsicLUT).
 * A missing curve leaves its channel unchanged.
 */
public class ChannelSplinePreset {
    public String id;
    public ChannelSpline splineR;
    public ChannelSpline splineG;
    public ChannelSpline splineB;
    public ScriptField_Spline.Item cacheR;
    public ScriptField_Spline.Item cacheG;
    public ScriptField_Spline.Item cacheB;
    public ScriptIntrinsicLUT ScriptIntrinsicLUT;

    public ChannelSplinePreset() {
    }

    /** Packs the curves into cacheR/G/B and builds the lookup table in the context rs. */
    public void CreateLUT(RenderScript rs) {
        Destroy();
        cacheR = ChannelSpline.toItem(splineR);
        cacheG = ChannelSpline.toItem(splineG);
        cacheB = ChannelSpline.toItem(splineB);
        ScriptIntrinsicLUT lut = android.renderscript.ScriptIntrinsicLUT.create(rs, Element.U8_4(rs));
        for (int i = 0; i < 256; i++) {
            lut.setRed(i, level(splineR, i));
            lut.setGreen(i, level(splineG, i));
            lut.setBlue(i, level(splineB, i));
        }
        ScriptIntrinsicLUT = lut;
    }

    /** Frees the lookup table; CreateLUT makes it again. */
    public void Destroy() {
        if (ScriptIntrinsicLUT != null) {
            ScriptIntrinsicLUT.destroy();
            ScriptIntrinsicLUT = null;
        }
    }

    private static int level(ChannelSpline spline, int i) {
        if (spline == null || !spline.isValid())
            return i;
        spline.solve();
        return Math.round(spline.at(i / 255f) * 255f);
    }
}

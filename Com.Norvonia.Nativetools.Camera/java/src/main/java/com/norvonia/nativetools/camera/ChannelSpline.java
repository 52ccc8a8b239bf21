package com.norvonia.nativetools.camera;

/**
 * One colour channel's tone curve on 0..1: knots (xs, ys) with xs rising, and for the segment that
 * ends at knot i the coefficients as[i], bs[i] of
 * q(t) = (1-t)*ys[i-1] + t*ys[i] + t*(1-t)*((1-t)*as[i] + t*bs[i]), t = (x-xs[i-1])/(xs[i]-xs[i-1]),
 * as Scripts.rs evaluates it. Left null, as and bs are filled with the natural cubic spline through
 * the knots. tag labels the channel ('R', 'G', 'B') in the Verbose log.
 */
public class ChannelSpline {
    /** Knots a curve can have: SPLINE_KNOTS of Scripts.rs. */
    static final int MAX_KNOTS = 16;

    public float[] as;
    public float[] bs;
    public float[] xs;
    public float[] ys;
    public char tag;

    public ChannelSpline() {
    }

    /** Two to MAX_KNOTS knots with xs rising, and as/bs either missing or one per knot. */
    boolean isValid() {
        if (xs == null || ys == null || xs.length != ys.length || xs.length < 2 || xs.length > MAX_KNOTS)
            return false;
        for (int i = 1; i < xs.length; i++)
            if (!(xs[i] > xs[i - 1]))
                return false;
        boolean given = as != null && bs != null;
        return !given || (as.length == xs.length && bs.length == xs.length);
    }

    /** Fills as/bs, when missing, from the slopes of the natural cubic spline through the knots. */
    void solve() {
        if (as != null && bs != null && as.length == xs.length && bs.length == xs.length)
            return;
        int n = xs.length;
        // Tridiagonal system in the slopes k (sub a, diagonal b, super c, right side r), with zero
        // curvature at both ends; solved by the Thomas algorithm.
        double[] a = new double[n], b = new double[n], c = new double[n], r = new double[n];
        for (int i = 0; i < n; i++) {
            if (i > 0) {
                double h = xs[i] - xs[i - 1];
                a[i] = 1 / h;
                b[i] += 2 / h;
                r[i] += 3 * (ys[i] - ys[i - 1]) / (h * h);
            }
            if (i < n - 1) {
                double h = xs[i + 1] - xs[i];
                c[i] = 1 / h;
                b[i] += 2 / h;
                r[i] += 3 * (ys[i + 1] - ys[i]) / (h * h);
            }
        }
        for (int i = 1; i < n; i++) {
            double m = a[i] / b[i - 1];
            b[i] -= m * c[i - 1];
            r[i] -= m * r[i - 1];
        }
        double[] k = new double[n];
        k[n - 1] = r[n - 1] / b[n - 1];
        for (int i = n - 2; i >= 0; i--)
            k[i] = (r[i] - c[i] * k[i + 1]) / b[i];
        as = new float[n];
        bs = new float[n];
        for (int i = 1; i < n; i++) {
            double h = xs[i] - xs[i - 1];
            double dy = ys[i] - ys[i - 1];
            as[i] = (float) (k[i - 1] * h - dy);
            bs[i] = (float) (-k[i] * h + dy);
        }
    }

    /** The curve at x, flat beyond the end knots and kept in 0..1, as the spline kernel gives it. */
    float at(float x) {
        int n = xs.length;
        if (x <= xs[0])
            return ys[0];
        if (x >= xs[n - 1])
            return ys[n - 1];
        int i = 1;
        while (i < n - 1 && x > xs[i])
            i++;
        float t = (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
        float u = 1 - t;
        float q = u * ys[i - 1] + t * ys[i] + t * u * (u * as[i] + t * bs[i]);
        return Math.min(1f, Math.max(0f, q));
    }

    /** The curve as the Spline struct of Scripts.rs; tag 0 (channel unchanged) for a missing curve. */
    static ScriptField_Spline.Item toItem(ChannelSpline spline) {
        ScriptField_Spline.Item item = new ScriptField_Spline.Item();
        if (spline == null || !spline.isValid())
            return item;
        spline.solve();
        int n = spline.xs.length;
        System.arraycopy(spline.as, 0, item.as, 0, n);
        System.arraycopy(spline.bs, 0, item.bs, 0, n);
        System.arraycopy(spline.xs, 0, item.xs, 0, n);
        System.arraycopy(spline.ys, 0, item.ys, 0, n);
        item.tag = (short) n;
        return item;
    }
}

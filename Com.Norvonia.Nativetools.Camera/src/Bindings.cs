/*
 * Declares internal delegate types with no state, bodies or required call order, each giving one
 * distinct mix of parameter and return types; every delegate takes the same two leading nint
 * values and then zero to three int, float, long, bool or nint arguments.
 */
using System;


internal delegate void _JniMarshal_PPF_V (nint jnienv, nint klass, float p0);
internal delegate void _JniMarshal_PPIIZ_V (nint jnienv, nint klass, int p0, int p1, bool p2);
internal delegate void _JniMarshal_PPILZ_V (nint jnienv, nint klass, int p0, nint p1, bool p2);
internal delegate void _JniMarshal_PPISZ_V (nint jnienv, nint klass, int p0, short p1, bool p2);
internal delegate void _JniMarshal_PPIZZ_V (nint jnienv, nint klass, int p0, bool p1, bool p2);
internal delegate int _JniMarshal_PPI_I (nint jnienv, nint klass, int p0);
/// <summary>
/// Takes the same input as the int-returning shape above but returns nint, so its result is
/// pointer-sized rather than a fixed 32-bit value.
/// </summary>
internal delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);
internal delegate short _JniMarshal_PPI_S (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
internal delegate bool _JniMarshal_PPI_Z (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPJ_V (nint jnienv, nint klass, long p0);
internal delegate void _JniMarshal_PPLIZ_V (nint jnienv, nint klass, nint p0, int p1, bool p2);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
internal delegate float _JniMarshal_PP_F (nint jnienv, nint klass);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate long _JniMarshal_PP_J (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
/// <summary>
/// The smallest shape: only the two leading nint values and no result. Every other delegate here
/// adds arguments, a return type, or both.
/// </summary>
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);

using System;

internal delegate IntPtr _JniMarshal_PPFF_L (IntPtr jnienv, IntPtr klass, float p0, float p1);
internal delegate void _JniMarshal_PPFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1);
internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
internal delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
internal delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Example: PPLIIII_V takes one object reference and four ints and returns nothing, which is the
/// shape of n_OnBitmapCropped.
/// </summary>
internal delegate void _JniMarshal_PPLIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// PPL_L takes one reference and returns one, as the doInBackground entry points do.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate float _JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

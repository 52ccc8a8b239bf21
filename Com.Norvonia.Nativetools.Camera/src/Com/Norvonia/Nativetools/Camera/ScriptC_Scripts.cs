/*
 * Exposes a Java RenderScript script class to managed code by forwarding every member across JNI.
 * Outbound, each public virtual member packs its arguments into a stack array of JniArgumentValue
 * and calls the Java method through the shared _members table, keyed by a "name.signature" string.
 * Object results come back as local references that the wrapper takes over. Inbound, each n_
 * static callback is reached through the cached delegate its Get...Handler builds; it finds the
 * managed peer and calls the same virtual member, so an override in a managed subclass is what
 * Java sees. The class holds no parameter values itself: every getter and setter goes straight to
 * the Java object, and the only shared state is _members and the static delegate caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']"
	[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptC_Scripts", DoNotGenerateAcw=true)]
	public class ScriptC_Scripts : global::Android.Renderscripts.ScriptC {

		/// <summary>
		/// Peer-member table for the bound Java class. It resolves JNI class and method IDs from
		/// the "name.signature" strings used below and caches them per string, so each method is
		/// looked up once rather than on every call. Every member of this class routes through this
		/// one static object, and the Java class name given here must match the one in the Register
		/// attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptC_Scripts", typeof (ScriptC_Scripts));

		/// <summary>
		/// Hides the inherited class_ref with the handle of this wrapper's own Java class, so
		/// internal code that asks this type for its class gets this class rather than the ScriptC
		/// base. The handle is read from _members on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// JniPeerType loads the Java class on first use. If the class cannot be found at
				// run time, the failure surfaces here, or on the first call through _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class machinery this class's member table, so inherited calls that go through
		/// JniPeerMembers resolve methods on this Java type instead of on ScriptC's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Cache for the Java-to-managed delegate of getFieldID_blitInput. It stays null until the
		/// handler below is first asked for it, then lives for the rest of the process because the
		/// field is static.
		/// </summary>
		static Delegate cb_getFieldID_blitInput;
#pragma warning disable 0169
		/// <summary>
		/// Not called anywhere in this class: the runtime finds it by the name given as the third
		/// argument of FieldID_blitInput's Register attribute. That is why the unused-member
		/// warning is switched off around it.
		/// </summary>
		static Delegate GetGetFieldID_blitInputHandler ()
		{
			// Builds the delegate on first request only. JNINativeWrapper.CreateDelegate wraps
			// n_GetFieldID_blitInput for the JNI boundary, and the cast to _JniMarshal_PP_L fixes
			// its shape: env pointer, this pointer, object result.
			if (cb_getFieldID_blitInput == null)
				cb_getFieldID_blitInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_blitInput);
			return cb_getFieldID_blitInput;
		}

		/// <summary>
		/// Runs when Java calls getFieldID_blitInput on an object whose managed peer overrides the
		/// property. It maps native__this to that peer and reads the virtual FieldID_blitInput, so
		/// the override decides the answer.
		/// </summary>
		static IntPtr n_GetFieldID_blitInput (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: native__this belongs to the JNI caller for this call only. The
			// wrapper may look it up but must not delete it.
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A JNI method that returns an object must hand back a reference valid in the caller's
			// frame, so the managed FieldID is turned into a new local reference. A null result
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.FieldID_blitInput);
		}
#pragma warning restore 0169

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from Java or passed into a callback. transfer says whether this wrapper takes over
		/// javaReference or only copies it.
		/// </summary>
		protected ScriptC_Scripts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns the same Java class handle as class_ref. When the base class needs the Java
		/// class of the type that declares these members, it gets this wrapper's class rather than
		/// ScriptC's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Managed counterpart of ThresholdClass. It is the type _members was built with, so it
		/// stays ScriptC_Scripts even when GetType() returns a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/constructor[@name='ScriptC_Scripts' and count(parameter)=1 and parameter[1][@type='android.renderscript.RenderScript']]"
		[Register (".ctor", "(Landroid/renderscript/RenderScript;)V", "")]
		public unsafe ScriptC_Scripts (global::Android.Renderscripts.RenderScript rs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with IntPtr.Zero, so Handle is normally still zero here. If
			// it is already set, a Java object was bound to this instance before the body ran, and
			// creating a second one would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally exists only for the KeepAlive below. Any JNI failure still
			// propagates to the caller.
			try {
				// One slot, matching the single RenderScript parameter in the
				// "(Landroid/renderscript/RenderScript;)V" signature. The array lives on the stack
				// and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed through as a Java null. No managed check rejects it, so
				// the Java constructor's own handling of null is what applies.
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// Passing GetType() rather than typeof(ScriptC_Scripts) lets a managed subclass
				// create its own Java counterpart. The call returns a local reference to the new
				// object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;)V", GetType (), __args);
				// TransferLocalRef gives the local reference to this wrapper, which keeps its own
				// lasting reference and releases the local one. The Java object therefore outlives
				// this JNI frame.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the construction that StartCreateInstance may have left pending, using
				// the same signature and arguments. Running it after SetHandle means the peer is
				// already bound if the Java constructor calls back into managed code.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;)V", this, __args);
			} finally {
				// Keeps rs reachable until the JNI calls finish. __args holds only its raw handle,
				// which does not root the managed wrapper, so without this the wrapper could be
				// collected and its Java reference released mid-call.
				GC.KeepAlive (rs);
			}
		}



		/// <summary>
		/// A C# const is copied into each caller when that caller is built, so changing this value
		/// affects only code that is rebuilt. Get_logOnce, by contrast, asks the Java object on
		/// every call.
		/// </summary>
		[Register ("const_logOnce")]
		public const bool ConstLogOnce = false;

		/// <summary>
		/// Delegate cache for getFieldID_forceBW callbacks. It follows the same build-once pattern
		/// as the blitInput cache, with one static per Java method.
		/// </summary>
		static Delegate cb_getFieldID_forceBW;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the connector string in FieldID_forceBW's Register attribute.
		/// </summary>
		static Delegate GetGetFieldID_forceBWHandler ()
		{
			if (cb_getFieldID_forceBW == null)
				cb_getFieldID_forceBW = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_forceBW);
			return cb_getFieldID_forceBW;
		}

		/// <summary>
		/// Returns the FieldID handle that names the forceBW global, not its boolean value. The
		/// value itself travels through Get_forceBW and Set_forceBW.
		/// </summary>
		static IntPtr n_GetFieldID_forceBW (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_forceBW);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_gamma callbacks, created on first use by the handler
		/// below.
		/// </summary>
		static Delegate cb_getFieldID_gamma;
#pragma warning disable 0169
		static Delegate GetGetFieldID_gammaHandler ()
		{
			if (cb_getFieldID_gamma == null)
				cb_getFieldID_gamma = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_gamma);
			return cb_getFieldID_gamma;
		}

		/// <summary>
		/// Java-to-managed path for getFieldID_gamma. It resolves the peer without taking
		/// ownership, reads the virtual FieldID_gamma and returns it as a fresh local reference.
		/// </summary>
		static IntPtr n_GetFieldID_gamma (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_gamma);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_height callbacks.
		/// </summary>
		static Delegate cb_getFieldID_height;
#pragma warning disable 0169
		static Delegate GetGetFieldID_heightHandler ()
		{
			if (cb_getFieldID_height == null)
				cb_getFieldID_height = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_height);
			return cb_getFieldID_height;
		}

		/// <summary>
		/// Callback for getFieldID_height. The result is a FieldID object, so it leaves through
		/// ToLocalJniHandle, while the int height value uses the separate Get_height path.
		/// </summary>
		static IntPtr n_GetFieldID_height (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_height);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_invert callbacks.
		/// </summary>
		static Delegate cb_getFieldID_invert;
#pragma warning disable 0169
		static Delegate GetGetFieldID_invertHandler ()
		{
			if (cb_getFieldID_invert == null)
				cb_getFieldID_invert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_invert);
			return cb_getFieldID_invert;
		}

		/// <summary>
		/// Callback for getFieldID_invert. It dispatches to the virtual property so that a managed
		/// override is honoured.
		/// </summary>
		static IntPtr n_GetFieldID_invert (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_invert);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_logOnce callbacks.
		/// </summary>
		static Delegate cb_getFieldID_logOnce;
#pragma warning disable 0169
		static Delegate GetGetFieldID_logOnceHandler ()
		{
			if (cb_getFieldID_logOnce == null)
				cb_getFieldID_logOnce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_logOnce);
			return cb_getFieldID_logOnce;
		}

		/// <summary>
		/// Callback for getFieldID_logOnce. It follows the same peer lookup and local-reference
		/// return as the other FieldID callbacks.
		/// </summary>
		static IntPtr n_GetFieldID_logOnce (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_logOnce);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_picWidth callbacks.
		/// </summary>
		static Delegate cb_getFieldID_picWidth;
#pragma warning disable 0169
		static Delegate GetGetFieldID_picWidthHandler ()
		{
			if (cb_getFieldID_picWidth == null)
				cb_getFieldID_picWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_picWidth);
			return cb_getFieldID_picWidth;
		}

		/// <summary>
		/// Callback for getFieldID_picWidth. It returns the field's handle as an object reference
		/// even though the field's value is a Java long.
		/// </summary>
		static IntPtr n_GetFieldID_picWidth (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_picWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_random callbacks.
		/// </summary>
		static Delegate cb_getFieldID_random;
#pragma warning disable 0169
		static Delegate GetGetFieldID_randomHandler ()
		{
			if (cb_getFieldID_random == null)
				cb_getFieldID_random = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_random);
			return cb_getFieldID_random;
		}

		/// <summary>
		/// Callback for getFieldID_random. It passes the managed property's FieldID back to Java as
		/// a local reference.
		/// </summary>
		static IntPtr n_GetFieldID_random (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_random);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_rotation callbacks.
		/// </summary>
		static Delegate cb_getFieldID_rotation;
#pragma warning disable 0169
		static Delegate GetGetFieldID_rotationHandler ()
		{
			if (cb_getFieldID_rotation == null)
				cb_getFieldID_rotation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_rotation);
			return cb_getFieldID_rotation;
		}

		/// <summary>
		/// Callback for getFieldID_rotation. native__this is only borrowed, and the returned
		/// reference is new and owned by the Java caller's frame.
		/// </summary>
		static IntPtr n_GetFieldID_rotation (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_rotation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_splineBlue callbacks. Each of the three spline colours has
		/// its own cache and callback.
		/// </summary>
		static Delegate cb_getFieldID_splineBlue;
#pragma warning disable 0169
		static Delegate GetGetFieldID_splineBlueHandler ()
		{
			if (cb_getFieldID_splineBlue == null)
				cb_getFieldID_splineBlue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_splineBlue);
			return cb_getFieldID_splineBlue;
		}

		/// <summary>
		/// Callback for getFieldID_splineBlue. It yields the handle of the global, not the
		/// ScriptField_Spline.Item stored in it.
		/// </summary>
		static IntPtr n_GetFieldID_splineBlue (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_splineBlue);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_splineGreen callbacks.
		/// </summary>
		static Delegate cb_getFieldID_splineGreen;
#pragma warning disable 0169
		static Delegate GetGetFieldID_splineGreenHandler ()
		{
			if (cb_getFieldID_splineGreen == null)
				cb_getFieldID_splineGreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_splineGreen);
			return cb_getFieldID_splineGreen;
		}

		/// <summary>
		/// Callback for getFieldID_splineGreen. It uses the same lookup and return path as
		/// splineBlue.
		/// </summary>
		static IntPtr n_GetFieldID_splineGreen (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_splineGreen);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_splineRed callbacks.
		/// </summary>
		static Delegate cb_getFieldID_splineRed;
#pragma warning disable 0169
		static Delegate GetGetFieldID_splineRedHandler ()
		{
			if (cb_getFieldID_splineRed == null)
				cb_getFieldID_splineRed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_splineRed);
			return cb_getFieldID_splineRed;
		}

		/// <summary>
		/// Callback for getFieldID_splineRed. It dispatches to the virtual FieldID_splineRed.
		/// </summary>
		static IntPtr n_GetFieldID_splineRed (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_splineRed);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_uIn callbacks.
		/// </summary>
		static Delegate cb_getFieldID_uIn;
#pragma warning disable 0169
		static Delegate GetGetFieldID_uInHandler ()
		{
			if (cb_getFieldID_uIn == null)
				cb_getFieldID_uIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_uIn);
			return cb_getFieldID_uIn;
		}

		/// <summary>
		/// Callback for getFieldID_uIn. It returns the FieldID naming the uIn global; the
		/// Allocation bound to it comes from Get_uIn instead.
		/// </summary>
		static IntPtr n_GetFieldID_uIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_uIn);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_uvPixelStride callbacks.
		/// </summary>
		static Delegate cb_getFieldID_uvPixelStride;
#pragma warning disable 0169
		static Delegate GetGetFieldID_uvPixelStrideHandler ()
		{
			if (cb_getFieldID_uvPixelStride == null)
				cb_getFieldID_uvPixelStride = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_uvPixelStride);
			return cb_getFieldID_uvPixelStride;
		}

		/// <summary>
		/// Callback for getFieldID_uvPixelStride. It hands back the handle that names the global,
		/// not the long stride value.
		/// </summary>
		static IntPtr n_GetFieldID_uvPixelStride (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_uvPixelStride);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_uvRowStride callbacks.
		/// </summary>
		static Delegate cb_getFieldID_uvRowStride;
#pragma warning disable 0169
		static Delegate GetGetFieldID_uvRowStrideHandler ()
		{
			if (cb_getFieldID_uvRowStride == null)
				cb_getFieldID_uvRowStride = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_uvRowStride);
			return cb_getFieldID_uvRowStride;
		}

		/// <summary>
		/// Callback for getFieldID_uvRowStride. It follows the same marshalling as the
		/// uvPixelStride callback.
		/// </summary>
		static IntPtr n_GetFieldID_uvRowStride (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_uvRowStride);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_vIn callbacks.
		/// </summary>
		static Delegate cb_getFieldID_vIn;
#pragma warning disable 0169
		static Delegate GetGetFieldID_vInHandler ()
		{
			if (cb_getFieldID_vIn == null)
				cb_getFieldID_vIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_vIn);
			return cb_getFieldID_vIn;
		}

		/// <summary>
		/// Callback for getFieldID_vIn. It returns the FieldID naming the vIn global as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetFieldID_vIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_vIn);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_width callbacks.
		/// </summary>
		static Delegate cb_getFieldID_width;
#pragma warning disable 0169
		static Delegate GetGetFieldID_widthHandler ()
		{
			if (cb_getFieldID_width == null)
				cb_getFieldID_width = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_width);
			return cb_getFieldID_width;
		}

		/// <summary>
		/// Callback for getFieldID_width. It is distinct from the picWidth callback, whose global
		/// is a long rather than an int.
		/// </summary>
		static IntPtr n_GetFieldID_width (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_width);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFieldID_ypsIn callbacks.
		/// </summary>
		static Delegate cb_getFieldID_ypsIn;
#pragma warning disable 0169
		static Delegate GetGetFieldID_ypsInHandler ()
		{
			if (cb_getFieldID_ypsIn == null)
				cb_getFieldID_ypsIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldID_ypsIn);
			return cb_getFieldID_ypsIn;
		}

		/// <summary>
		/// Callback for getFieldID_ypsIn. It returns the FieldID of the ypsIn global, while the
		/// Allocation bound to it is read through Get_ypsIn.
		/// </summary>
		static IntPtr n_GetFieldID_ypsIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FieldID_ypsIn);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_YuvToRGB callbacks. The KernelID caches below work like
		/// the FieldID ones but return Script.KernelID objects.
		/// </summary>
		static Delegate cb_getKernelID_YuvToRGB;
#pragma warning disable 0169
		static Delegate GetGetKernelID_YuvToRGBHandler ()
		{
			if (cb_getKernelID_YuvToRGB == null)
				cb_getKernelID_YuvToRGB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_YuvToRGB);
			return cb_getKernelID_YuvToRGB;
		}

		/// <summary>
		/// Callback for getKernelID_YuvToRGB. The returned KernelID names the kernel itself, and
		/// ForEach_YuvToRGB is the member that actually launches it.
		/// </summary>
		static IntPtr n_GetKernelID_YuvToRGB (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_YuvToRGB);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_adjust callbacks.
		/// </summary>
		static Delegate cb_getKernelID_adjust;
#pragma warning disable 0169
		static Delegate GetGetKernelID_adjustHandler ()
		{
			if (cb_getKernelID_adjust == null)
				cb_getKernelID_adjust = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_adjust);
			return cb_getKernelID_adjust;
		}

		/// <summary>
		/// Callback for getKernelID_adjust. It returns the managed property's KernelID as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetKernelID_adjust (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_adjust);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_adjustRotate callbacks.
		/// </summary>
		static Delegate cb_getKernelID_adjustRotate;
#pragma warning disable 0169
		static Delegate GetGetKernelID_adjustRotateHandler ()
		{
			if (cb_getKernelID_adjustRotate == null)
				cb_getKernelID_adjustRotate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_adjustRotate);
			return cb_getKernelID_adjustRotate;
		}

		/// <summary>
		/// Callback for getKernelID_adjustRotate. native__this is borrowed, and the result is a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_GetKernelID_adjustRotate (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_adjustRotate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_blit callbacks.
		/// </summary>
		static Delegate cb_getKernelID_blit;
#pragma warning disable 0169
		static Delegate GetGetKernelID_blitHandler ()
		{
			if (cb_getKernelID_blit == null)
				cb_getKernelID_blit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_blit);
			return cb_getKernelID_blit;
		}

		/// <summary>
		/// Callback for getKernelID_blit. It dispatches to the virtual KernelID_blit.
		/// </summary>
		static IntPtr n_GetKernelID_blit (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_blit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_fillWithRandom callbacks.
		/// </summary>
		static Delegate cb_getKernelID_fillWithRandom;
#pragma warning disable 0169
		static Delegate GetGetKernelID_fillWithRandomHandler ()
		{
			if (cb_getKernelID_fillWithRandom == null)
				cb_getKernelID_fillWithRandom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_fillWithRandom);
			return cb_getKernelID_fillWithRandom;
		}

		/// <summary>
		/// Callback for getKernelID_fillWithRandom. It follows the same lookup and return path as
		/// the other kernel callbacks.
		/// </summary>
		static IntPtr n_GetKernelID_fillWithRandom (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_fillWithRandom);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getKernelID_spline callbacks.
		/// </summary>
		static Delegate cb_getKernelID_spline;
#pragma warning disable 0169
		static Delegate GetGetKernelID_splineHandler ()
		{
			if (cb_getKernelID_spline == null)
				cb_getKernelID_spline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKernelID_spline);
			return cb_getKernelID_spline;
		}

		/// <summary>
		/// Callback for getKernelID_spline. It returns the kernel's handle for use by Java.
		/// </summary>
		static IntPtr n_GetKernelID_spline (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.KernelID_spline);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object for a Script.FieldID naming the blitInput global, the kind of
		/// handle a RenderScript ScriptGroup builder takes to connect a kernel to a global. No
		/// result is cached here, so every read makes a JNI call and returns a new wrapper.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_blitInput {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_blitInput' and count(parameter)=0]"
			[Register ("getFieldID_blitInput", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_blitInputHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature.
				// "()Landroid/renderscript/Script$FieldID;" means no parameters and a FieldID
				// result; _members caches the method lookup by this exact string.
				const string __id = "getFieldID_blitInput.()Landroid/renderscript/Script$FieldID;";
			
				// null arguments because the signature takes no parameters. The call is virtual,
				// so a Java override of getFieldID_blitInput is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the local reference the call
				// returned and release it, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the forceBW global. It is read fresh from Java on every access,
		/// exactly like FieldID_blitInput.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_forceBW {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_forceBW' and count(parameter)=0]"
			[Register ("getFieldID_forceBW", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_forceBWHandler")]
			get {
				// Same shape of id as the other FieldID getters; only the method name before the
				// dot differs.
				const string __id = "getFieldID_forceBW.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the gamma global, used to refer to the global rather than to read its
		/// float value.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_gamma {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_gamma' and count(parameter)=0]"
			[Register ("getFieldID_gamma", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_gammaHandler")]
			get {
				// The id string must match the Java method exactly, or the lookup through _members
				// fails when the getter is first read.
				const string __id = "getFieldID_gamma.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the height global. It is fetched with a JNI call on every access.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_height' and count(parameter)=0]"
			[Register ("getFieldID_height", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_heightHandler")]
			get {
				const string __id = "getFieldID_height.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the invert global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_invert {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_invert' and count(parameter)=0]"
			[Register ("getFieldID_invert", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_invertHandler")]
			get {
				const string __id = "getFieldID_invert.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the logOnce global. It is served by the Java object, independent of
		/// the ConstLogOnce constant.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_logOnce {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_logOnce' and count(parameter)=0]"
			[Register ("getFieldID_logOnce", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_logOnceHandler")]
			get {
				const string __id = "getFieldID_logOnce.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the picWidth global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_picWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_picWidth' and count(parameter)=0]"
			[Register ("getFieldID_picWidth", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_picWidthHandler")]
			get {
				const string __id = "getFieldID_picWidth.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the random global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_random {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_random' and count(parameter)=0]"
			[Register ("getFieldID_random", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_randomHandler")]
			get {
				const string __id = "getFieldID_random.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the rotation global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_rotation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_rotation' and count(parameter)=0]"
			[Register ("getFieldID_rotation", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_rotationHandler")]
			get {
				const string __id = "getFieldID_rotation.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the splineBlue global, whose value is a ScriptField_Spline.Item.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_splineBlue {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_splineBlue' and count(parameter)=0]"
			[Register ("getFieldID_splineBlue", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_splineBlueHandler")]
			get {
				const string __id = "getFieldID_splineBlue.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the splineGreen global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_splineGreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_splineGreen' and count(parameter)=0]"
			[Register ("getFieldID_splineGreen", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_splineGreenHandler")]
			get {
				const string __id = "getFieldID_splineGreen.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the splineRed global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_splineRed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_splineRed' and count(parameter)=0]"
			[Register ("getFieldID_splineRed", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_splineRedHandler")]
			get {
				const string __id = "getFieldID_splineRed.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the uIn global, which holds an Allocation.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_uIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_uIn' and count(parameter)=0]"
			[Register ("getFieldID_uIn", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_uInHandler")]
			get {
				const string __id = "getFieldID_uIn.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the uvPixelStride global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_uvPixelStride {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_uvPixelStride' and count(parameter)=0]"
			[Register ("getFieldID_uvPixelStride", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_uvPixelStrideHandler")]
			get {
				const string __id = "getFieldID_uvPixelStride.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the uvRowStride global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_uvRowStride {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_uvRowStride' and count(parameter)=0]"
			[Register ("getFieldID_uvRowStride", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_uvRowStrideHandler")]
			get {
				const string __id = "getFieldID_uvRowStride.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the vIn global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_vIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_vIn' and count(parameter)=0]"
			[Register ("getFieldID_vIn", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_vInHandler")]
			get {
				const string __id = "getFieldID_vIn.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the width global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_width' and count(parameter)=0]"
			[Register ("getFieldID_width", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_widthHandler")]
			get {
				const string __id = "getFieldID_width.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FieldID handle for the ypsIn global.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.FieldID FieldID_ypsIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getFieldID_ypsIn' and count(parameter)=0]"
			[Register ("getFieldID_ypsIn", "()Landroid/renderscript/Script$FieldID;", "GetGetFieldID_ypsInHandler")]
			get {
				const string __id = "getFieldID_ypsIn.()Landroid/renderscript/Script$FieldID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.FieldID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for YuvToRGB, the handle a ScriptGroup builder uses to place this kernel in a
		/// group. Like the FieldID getters, it is re-fetched on every read.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_YuvToRGB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_YuvToRGB' and count(parameter)=0]"
			[Register ("getKernelID_YuvToRGB", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_YuvToRGBHandler")]
			get {
				// The signature ends in Script$KernelID, so the result is wrapped as a KernelID
				// rather than a FieldID.
				const string __id = "getKernelID_YuvToRGB.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for the adjust kernel.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_adjust {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_adjust' and count(parameter)=0]"
			[Register ("getKernelID_adjust", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_adjustHandler")]
			get {
				const string __id = "getKernelID_adjust.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for the adjustRotate kernel.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_adjustRotate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_adjustRotate' and count(parameter)=0]"
			[Register ("getKernelID_adjustRotate", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_adjustRotateHandler")]
			get {
				const string __id = "getKernelID_adjustRotate.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for the blit kernel.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_blit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_blit' and count(parameter)=0]"
			[Register ("getKernelID_blit", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_blitHandler")]
			get {
				const string __id = "getKernelID_blit.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for the fillWithRandom kernel.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_fillWithRandom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_fillWithRandom' and count(parameter)=0]"
			[Register ("getKernelID_fillWithRandom", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_fillWithRandomHandler")]
			get {
				const string __id = "getKernelID_fillWithRandom.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// KernelID for the spline kernel.
		/// </summary>
		public virtual unsafe global::Android.Renderscripts.Script.KernelID KernelID_spline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='getKernelID_spline' and count(parameter)=0]"
			[Register ("getKernelID_spline", "()Landroid/renderscript/Script$KernelID;", "GetGetKernelID_splineHandler")]
			get {
				const string __id = "getKernelID_spline.()Landroid/renderscript/Script$KernelID;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.KernelID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of the one-argument forEach_YuvToRGB. The two overloads
		/// keep separate caches because their JNI signatures differ.
		/// </summary>
		static Delegate cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V: env pointer, this pointer, one object
		/// argument, no result.
		/// </summary>
		static Delegate GetForEach_YuvToRGB_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_ == null)
				cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ForEach_YuvToRGB_Landroid_renderscript_Allocation_);
			return cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Runs when Java calls forEach_YuvToRGB on a managed-subclass instance. It wraps the
		/// borrowed aout reference without owning it and calls the virtual overload.
		/// </summary>
		static void n_ForEach_YuvToRGB_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed from the JNI frame like native__this. A null aout reaches the managed
			// method as null.
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_YuvToRGB (aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the overload that also takes Script.LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Two object arguments after the env and this pointers, hence _JniMarshal_PPLL_V. Both are
		/// wrapped without taking ownership before the virtual call.
		/// </summary>
		static void n_ForEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_YuvToRGB (aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_YuvToRGB' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("forEach_YuvToRGB", "(Landroid/renderscript/Allocation;)V", "GetForEach_YuvToRGB_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_YuvToRGB (global::Android.Renderscripts.Allocation aout)
		{
			// The id selects the one-argument Java overload. The managed overload name alone is
			// not enough, because both Java overloads share the name forEach_YuvToRGB.
			const string __id = "forEach_YuvToRGB.(Landroid/renderscript/Allocation;)V";
			// try/finally keeps aout alive even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null aout is sent as a Java null; no managed check rejects it.
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// Returns after the Java method returns. Whether the kernel has finished by then
				// is up to the Java side, which this wrapper does not wait on.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// aout's handle was copied into __args, which does not keep the managed wrapper
				// alive; KeepAlive stops it from being collected before the call ends.
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_YuvToRGB' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_YuvToRGB", "(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_YuvToRGB_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_YuvToRGB (global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Signature with an output Allocation and a Script$LaunchOptions, both object
			// parameters.
			const string __id = "forEach_YuvToRGB.(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Two slots in the same order as the signature: aout first, then sc.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// A null sc becomes a Java null, so callers can pass null here instead of choosing
				// the one-argument overload.
				__args [1] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive because both were passed only as raw handles.
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of forEach_adjust with input and output Allocations.
		/// </summary>
		static Delegate cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPLL_V, which carries the two Allocation
		/// arguments, ain then aout.
		/// </summary>
		static Delegate GetForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ == null)
				cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_);
			return cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps ain and aout without owning them and forwards them, in the same order, to the
		/// virtual ForEach_adjust.
		/// </summary>
		static void n_ForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_adjust (ain, aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the forEach_adjust overload that adds LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Three object arguments (ain, aout, sc), hence _JniMarshal_PPLLL_V. Each is borrowed from
		/// the JNI frame.
		/// </summary>
		static void n_ForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_adjust (ain, aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_adjust' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation']]"
		[Register ("forEach_adjust", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V", "GetForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_adjust (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout)
		{
			// Two-Allocation Java overload. Argument order in __args must match the signature, or
			// input and output would be swapped on the Java side.
			const string __id = "forEach_adjust.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V";
			try {
				// Two slots: index 0 is ain, index 1 is aout.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// Virtual call, so a Java override of forEach_adjust is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both Allocations stay reachable until the Java call has returned.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_adjust' and count(parameter)=3 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation'] and parameter[3][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_adjust", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_adjust_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_adjust (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Three-parameter overload: input, output, then launch options.
			const string __id = "forEach_adjust.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Three slots, filled in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// sc may be null; it is passed through unchanged as a Java null.
				__args [2] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are held until after the call, since __args keeps only their
				// raw handles.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of the one-argument forEach_adjustRotate. Unlike adjust,
		/// it takes only an output Allocation.
		/// </summary>
		static Delegate cb_forEach_adjustRotate_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V, which carries the single aout argument.
		/// </summary>
		static Delegate GetForEach_adjustRotate_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_adjustRotate_Landroid_renderscript_Allocation_ == null)
				cb_forEach_adjustRotate_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ForEach_adjustRotate_Landroid_renderscript_Allocation_);
			return cb_forEach_adjustRotate_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed aout and forwards it to the virtual ForEach_adjustRotate.
		/// </summary>
		static void n_ForEach_adjustRotate_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_adjustRotate (aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the forEach_adjustRotate overload with LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Wraps aout and sc without ownership before dispatching to the managed overload.
		/// </summary>
		static void n_ForEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_adjustRotate (aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_adjustRotate' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("forEach_adjustRotate", "(Landroid/renderscript/Allocation;)V", "GetForEach_adjustRotate_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_adjustRotate (global::Android.Renderscripts.Allocation aout)
		{
			// One Allocation parameter, so anything else the kernel reads must already be held by
			// the Java object; this wrapper sends nothing but aout.
			const string __id = "forEach_adjustRotate.(Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null aout is sent as a Java null.
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps aout alive across the JNI call.
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_adjustRotate' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_adjustRotate", "(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_adjustRotate_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_adjustRotate (global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Overload adding a Script$LaunchOptions after the output Allocation.
			const string __id = "forEach_adjustRotate.(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Two slots: aout, then sc.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				__args [1] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are held until the call returns.
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of forEach_blit with input and output.
		/// </summary>
		static Delegate cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPLL_V, which carries ain and aout.
		/// </summary>
		static Delegate GetForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ == null)
				cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_);
			return cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Forwards ain and aout, borrowed from the caller, to the virtual ForEach_blit.
		/// </summary>
		static void n_ForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_blit (ain, aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the forEach_blit overload with LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Three borrowed object arguments, dispatched to the managed three-parameter overload.
		/// </summary>
		static void n_ForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_blit (ain, aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_blit' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation']]"
		[Register ("forEach_blit", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V", "GetForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_blit (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout)
		{
			// Two-Allocation Java overload: ain then aout.
			const string __id = "forEach_blit.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V";
			try {
				// Two slots, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// Virtual JNI call; it returns when the Java method returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// ain and aout stay reachable until then.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_blit' and count(parameter)=3 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation'] and parameter[3][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_blit", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_blit_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_blit (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Three-parameter overload, with launch options last.
			const string __id = "forEach_blit.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Three slots for ain, aout and sc.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// A null sc becomes a Java null rather than being rejected.
				__args [2] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are kept alive through the call.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of the one-argument forEach_fillWithRandom.
		/// </summary>
		static Delegate cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V: env pointer, this pointer, one object
		/// argument, no result.
		/// </summary>
		static Delegate GetForEach_fillWithRandom_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_ == null)
				cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ForEach_fillWithRandom_Landroid_renderscript_Allocation_);
			return cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed aout and dispatches to the virtual ForEach_fillWithRandom.
		/// </summary>
		static void n_ForEach_fillWithRandom_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_fillWithRandom (aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the forEach_fillWithRandom overload with LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Wraps aout and sc, both borrowed from the JNI frame, then calls the managed overload.
		/// </summary>
		static void n_ForEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_fillWithRandom (aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_fillWithRandom' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("forEach_fillWithRandom", "(Landroid/renderscript/Allocation;)V", "GetForEach_fillWithRandom_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_fillWithRandom (global::Android.Renderscripts.Allocation aout)
		{
			// Output-only Java overload. Only aout crosses the boundary, so the random global the
			// Java object holds is not set by this call.
			const string __id = "forEach_fillWithRandom.(Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null aout is passed through as a Java null.
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// aout is held until the JNI call ends.
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_fillWithRandom' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_fillWithRandom", "(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_fillWithRandom_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_fillWithRandom (global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Overload with a Script$LaunchOptions after the output Allocation.
			const string __id = "forEach_fillWithRandom.(Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Two slots: aout, then sc.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				__args [1] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive across the call.
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of forEach_spline with input and output.
		/// </summary>
		static Delegate cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPLL_V for the ain and aout pair.
		/// </summary>
		static Delegate GetForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ == null)
				cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_);
			return cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Forwards the borrowed ain and aout to the virtual ForEach_spline.
		/// </summary>
		static void n_ForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_spline (ain, aout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the forEach_spline overload with LaunchOptions.
		/// </summary>
		static Delegate cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
#pragma warning disable 0169
		static Delegate GetForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler ()
		{
			if (cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ == null)
				cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_);
			return cb_forEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_;
		}

		/// <summary>
		/// Three borrowed object arguments, passed on in the same order.
		/// </summary>
		static void n_ForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ain, IntPtr native_aout, IntPtr native_sc)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation ain = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_ain, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation aout = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_aout, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Script.LaunchOptions sc = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Script.LaunchOptions> (native_sc, JniHandleOwnership.DoNotTransfer);
			__this.ForEach_spline (ain, aout, sc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_spline' and count(parameter)=2 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation']]"
		[Register ("forEach_spline", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V", "GetForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void ForEach_spline (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout)
		{
			// Two-Allocation Java overload. The splineRed, splineGreen and splineBlue values are
			// not part of this call; they must be placed on the Java object through their setters.
			const string __id = "forEach_spline.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;)V";
			try {
				// Two slots, ain then aout.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// Virtual JNI call into forEach_spline.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both Allocations stay reachable until the call returns.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='forEach_spline' and count(parameter)=3 and parameter[1][@type='android.renderscript.Allocation'] and parameter[2][@type='android.renderscript.Allocation'] and parameter[3][@type='android.renderscript.Script.LaunchOptions']]"
		[Register ("forEach_spline", "(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V", "GetForEach_spline_Landroid_renderscript_Allocation_Landroid_renderscript_Allocation_Landroid_renderscript_Script_LaunchOptions_Handler")]
		public virtual unsafe void ForEach_spline (global::Android.Renderscripts.Allocation ain, global::Android.Renderscripts.Allocation aout, global::Android.Renderscripts.Script.LaunchOptions sc)
		{
			// Three-parameter overload with launch options last.
			const string __id = "forEach_spline.(Landroid/renderscript/Allocation;Landroid/renderscript/Allocation;Landroid/renderscript/Script$LaunchOptions;)V";
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((ain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ain).Handle);
				__args [1] = new JniArgumentValue ((aout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) aout).Handle);
				// A null sc is passed as a Java null.
				__args [2] = new JniArgumentValue ((sc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sc).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are held through the call.
				GC.KeepAlive (ain);
				GC.KeepAlive (aout);
				GC.KeepAlive (sc);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of get_blitInput on a managed-subclass instance.
		/// </summary>
		static Delegate cb_get_blitInput;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L, for a method with no arguments and an
		/// object result.
		/// </summary>
		static Delegate GetGet_blitInputHandler ()
		{
			if (cb_get_blitInput == null)
				cb_get_blitInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_blitInput);
			return cb_get_blitInput;
		}

		/// <summary>
		/// Reads the Allocation through the virtual Get_blitInput and returns it to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_Get_blitInput (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Allocation becomes a null reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Get_blitInput ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_blitInput' and count(parameter)=0]"
		[Register ("get_blitInput", "()Landroid/renderscript/Allocation;", "GetGet_blitInputHandler")]
		public virtual unsafe global::Android.Renderscripts.Allocation Get_blitInput ()
		{
			// "()Landroid/renderscript/Allocation;": no parameters, an Allocation result.
			const string __id = "get_blitInput.()Landroid/renderscript/Allocation;";
		
			// Each call asks the Java object again. Nothing is cached here, so the answer reflects
			// the latest Set_blitInput made on the Java side.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned local reference is taken over by the wrapper. If the Java method
			// returns null, there is no object to wrap.
			return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_forceBW.
		/// </summary>
		static Delegate cb_get_forceBW;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_Z: no arguments and a Java boolean result.
		/// </summary>
		static Delegate GetGet_forceBWHandler ()
		{
			if (cb_get_forceBW == null)
				cb_get_forceBW = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Get_forceBW);
			return cb_get_forceBW;
		}

		/// <summary>
		/// Primitive result, so the bool goes straight back to Java without any handle conversion.
		/// </summary>
		static bool n_Get_forceBW (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_forceBW ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_forceBW' and count(parameter)=0]"
		[Register ("get_forceBW", "()Z", "GetGet_forceBWHandler")]
		public virtual unsafe bool Get_forceBW ()
		{
			// "()Z" is a Java boolean with no parameters, which is why InvokeVirtualBooleanMethod
			// is used below.
			const string __id = "get_forceBW.()Z";
		
			// The invoke method must match the return letter of the signature. Calling the wrong
			// one for "()Z" would read the wrong JNI result type.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_gamma.
		/// </summary>
		static Delegate cb_get_gamma;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_F for the float result.
		/// </summary>
		static Delegate GetGet_gammaHandler ()
		{
			if (cb_get_gamma == null)
				cb_get_gamma = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_Get_gamma);
			return cb_get_gamma;
		}

		/// <summary>
		/// Returns the managed Get_gamma value to Java as a plain float.
		/// </summary>
		static float n_Get_gamma (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_gamma ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_gamma' and count(parameter)=0]"
		[Register ("get_gamma", "()F", "GetGet_gammaHandler")]
		public virtual unsafe float Get_gamma ()
		{
			// "()F": a 32-bit float result, read through InvokeVirtualSingleMethod.
			const string __id = "get_gamma.()F";
		
			// No clamping or range check happens here; the float comes back exactly as the Java
			// method returns it.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_height.
		/// </summary>
		static Delegate cb_get_height;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_I for the 32-bit int result.
		/// </summary>
		static Delegate GetGet_heightHandler ()
		{
			if (cb_get_height == null)
				cb_get_height = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_height);
			return cb_get_height;
		}

		/// <summary>
		/// Returns the managed Get_height value to Java as a plain int.
		/// </summary>
		static int n_Get_height (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_height ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_height' and count(parameter)=0]"
		[Register ("get_height", "()I", "GetGet_heightHandler")]
		public virtual unsafe int Get_height ()
		{
			// "()I": a 32-bit int result.
			const string __id = "get_height.()I";
		
			// Read through InvokeVirtualInt32Method. The value is whatever the Java object holds,
			// with no managed check that it is positive.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_invert.
		/// </summary>
		static Delegate cb_get_invert;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_Z for the boolean result.
		/// </summary>
		static Delegate GetGet_invertHandler ()
		{
			if (cb_get_invert == null)
				cb_get_invert = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Get_invert);
			return cb_get_invert;
		}

		/// <summary>
		/// Returns the managed Get_invert value to Java as a plain bool.
		/// </summary>
		static bool n_Get_invert (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_invert ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_invert' and count(parameter)=0]"
		[Register ("get_invert", "()Z", "GetGet_invertHandler")]
		public virtual unsafe bool Get_invert ()
		{
			// "()Z": a boolean result with no parameters.
			const string __id = "get_invert.()Z";
		
			// Reads the current invert flag from the Java object on every call.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_logOnce.
		/// </summary>
		static Delegate cb_get_logOnce;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_Z for the boolean result.
		/// </summary>
		static Delegate GetGet_logOnceHandler ()
		{
			if (cb_get_logOnce == null)
				cb_get_logOnce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Get_logOnce);
			return cb_get_logOnce;
		}

		/// <summary>
		/// Returns the managed Get_logOnce result to Java.
		/// </summary>
		static bool n_Get_logOnce (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_logOnce ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_logOnce' and count(parameter)=0]"
		[Register ("get_logOnce", "()Z", "GetGet_logOnceHandler")]
		public virtual unsafe bool Get_logOnce ()
		{
			// "()Z": a boolean result.
			const string __id = "get_logOnce.()Z";
		
			// Reads the live value from Java. It can differ from ConstLogOnce, which is fixed when
			// the caller is built.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_picWidth.
		/// </summary>
		static Delegate cb_get_picWidth;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_J, for a 64-bit long result.
		/// </summary>
		static Delegate GetGet_picWidthHandler ()
		{
			if (cb_get_picWidth == null)
				cb_get_picWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Get_picWidth);
			return cb_get_picWidth;
		}

		/// <summary>
		/// Returns the managed long to Java unchanged.
		/// </summary>
		static long n_Get_picWidth (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_picWidth ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_picWidth' and count(parameter)=0]"
		[Register ("get_picWidth", "()J", "GetGet_picWidthHandler")]
		public virtual unsafe long Get_picWidth ()
		{
			// "()J": a Java long, so the C# type is long, not the int used for width. For a
			// 1920-pixel value the full 64-bit slot carries 1920.
			const string __id = "get_picWidth.()J";
		
			// Read through InvokeVirtualInt64Method, which matches the J return letter.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_random.
		/// </summary>
		static Delegate cb_get_random;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_I for the int result.
		/// </summary>
		static Delegate GetGet_randomHandler ()
		{
			if (cb_get_random == null)
				cb_get_random = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_random);
			return cb_get_random;
		}

		/// <summary>
		/// Returns the managed Get_random value to Java as a plain int.
		/// </summary>
		static int n_Get_random (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_random ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_random' and count(parameter)=0]"
		[Register ("get_random", "()I", "GetGet_randomHandler")]
		public virtual unsafe int Get_random ()
		{
			// "()I": a 32-bit int result.
			const string __id = "get_random.()I";
		
			// Returns the int the Java object currently holds for random; no value is produced in
			// managed code.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_rotation.
		/// </summary>
		static Delegate cb_get_rotation;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_I for the int result.
		/// </summary>
		static Delegate GetGet_rotationHandler ()
		{
			if (cb_get_rotation == null)
				cb_get_rotation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_rotation);
			return cb_get_rotation;
		}

		/// <summary>
		/// Returns the managed Get_rotation value to Java as a plain int.
		/// </summary>
		static int n_Get_rotation (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_rotation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_rotation' and count(parameter)=0]"
		[Register ("get_rotation", "()I", "GetGet_rotationHandler")]
		public virtual unsafe int Get_rotation ()
		{
			// "()I": a 32-bit int result.
			const string __id = "get_rotation.()I";
		
			// The value comes back as stored on the Java side, with no managed normalisation; a
			// stored 450 reads as 450.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_splineBlue.
		/// </summary>
		static Delegate cb_get_splineBlue;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the object result.
		/// </summary>
		static Delegate GetGet_splineBlueHandler ()
		{
			if (cb_get_splineBlue == null)
				cb_get_splineBlue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_splineBlue);
			return cb_get_splineBlue;
		}

		/// <summary>
		/// The Item result is an object, so it is returned as a new local reference, or null.
		/// </summary>
		static IntPtr n_Get_splineBlue (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_splineBlue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_splineBlue' and count(parameter)=0]"
		[Register ("get_splineBlue", "()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", "GetGet_splineBlueHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item Get_splineBlue ()
		{
			// The signature's return type is the nested Java class ScriptField_Spline$Item, which
			// maps to ScriptField_Spline.Item here.
			const string __id = "get_splineBlue.()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;";
		
			// Object-returning virtual call with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Java Item and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_splineGreen.
		/// </summary>
		static Delegate cb_get_splineGreen;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the object result.
		/// </summary>
		static Delegate GetGet_splineGreenHandler ()
		{
			if (cb_get_splineGreen == null)
				cb_get_splineGreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_splineGreen);
			return cb_get_splineGreen;
		}

		/// <summary>
		/// Returns the managed Item to Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_splineGreen (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_splineGreen ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_splineGreen' and count(parameter)=0]"
		[Register ("get_splineGreen", "()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", "GetGet_splineGreenHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item Get_splineGreen ()
		{
			// Same signature shape as the splineBlue getter; only the method name differs.
			const string __id = "get_splineGreen.()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;";
		
			// A fresh JNI call on every read.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Item, or yields nothing if Java returned null.
			return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_splineRed.
		/// </summary>
		static Delegate cb_get_splineRed;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the object result.
		/// </summary>
		static Delegate GetGet_splineRedHandler ()
		{
			if (cb_get_splineRed == null)
				cb_get_splineRed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_splineRed);
			return cb_get_splineRed;
		}

		/// <summary>
		/// Returns the managed Item to Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_splineRed (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_splineRed ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_splineRed' and count(parameter)=0]"
		[Register ("get_splineRed", "()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", "GetGet_splineRedHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item Get_splineRed ()
		{
			// Same signature shape as the other spline getters.
			const string __id = "get_splineRed.()Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;";
		
			// Object-returning virtual call with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The wrapper takes over the local reference returned by the call.
			return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_uIn.
		/// </summary>
		static Delegate cb_get_uIn;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the Allocation result.
		/// </summary>
		static Delegate GetGet_uInHandler ()
		{
			if (cb_get_uIn == null)
				cb_get_uIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_uIn);
			return cb_get_uIn;
		}

		/// <summary>
		/// Returns the managed Allocation to Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_uIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_uIn ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_uIn' and count(parameter)=0]"
		[Register ("get_uIn", "()Landroid/renderscript/Allocation;", "GetGet_uInHandler")]
		public virtual unsafe global::Android.Renderscripts.Allocation Get_uIn ()
		{
			// Returns the Allocation currently held for uIn on the Java side.
			const string __id = "get_uIn.()Landroid/renderscript/Allocation;";
		
			// A fresh JNI call each time; the result is not cached.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes over the local reference and wraps it as an Allocation.
			return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_uvPixelStride.
		/// </summary>
		static Delegate cb_get_uvPixelStride;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_J for the long result.
		/// </summary>
		static Delegate GetGet_uvPixelStrideHandler ()
		{
			if (cb_get_uvPixelStride == null)
				cb_get_uvPixelStride = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Get_uvPixelStride);
			return cb_get_uvPixelStride;
		}

		/// <summary>
		/// Returns the managed long to Java unchanged.
		/// </summary>
		static long n_Get_uvPixelStride (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_uvPixelStride ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_uvPixelStride' and count(parameter)=0]"
		[Register ("get_uvPixelStride", "()J", "GetGet_uvPixelStrideHandler")]
		public virtual unsafe long Get_uvPixelStride ()
		{
			// "()J": a 64-bit stride value.
			const string __id = "get_uvPixelStride.()J";
		
			// Read through InvokeVirtualInt64Method, which matches the J return letter.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_uvRowStride.
		/// </summary>
		static Delegate cb_get_uvRowStride;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_J for the long result.
		/// </summary>
		static Delegate GetGet_uvRowStrideHandler ()
		{
			if (cb_get_uvRowStride == null)
				cb_get_uvRowStride = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Get_uvRowStride);
			return cb_get_uvRowStride;
		}

		/// <summary>
		/// Returns the managed long to Java unchanged.
		/// </summary>
		static long n_Get_uvRowStride (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_uvRowStride ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_uvRowStride' and count(parameter)=0]"
		[Register ("get_uvRowStride", "()J", "GetGet_uvRowStrideHandler")]
		public virtual unsafe long Get_uvRowStride ()
		{
			// "()J": a 64-bit value, like uvPixelStride.
			const string __id = "get_uvRowStride.()J";
		
			// Returns the row stride held on the Java side, with no managed check.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_vIn.
		/// </summary>
		static Delegate cb_get_vIn;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the Allocation result.
		/// </summary>
		static Delegate GetGet_vInHandler ()
		{
			if (cb_get_vIn == null)
				cb_get_vIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_vIn);
			return cb_get_vIn;
		}

		/// <summary>
		/// Returns the managed Allocation to Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_vIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_vIn ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_vIn' and count(parameter)=0]"
		[Register ("get_vIn", "()Landroid/renderscript/Allocation;", "GetGet_vInHandler")]
		public virtual unsafe global::Android.Renderscripts.Allocation Get_vIn ()
		{
			// Returns the Allocation currently held for vIn on the Java side.
			const string __id = "get_vIn.()Landroid/renderscript/Allocation;";
		
			// A fresh JNI call each time.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned reference as an Allocation and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of get_width.
		/// </summary>
		static Delegate cb_get_width;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_I for the int result.
		/// </summary>
		static Delegate GetGet_widthHandler ()
		{
			if (cb_get_width == null)
				cb_get_width = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_width);
			return cb_get_width;
		}

		/// <summary>
		/// Returns the managed Get_width value to Java as a plain int.
		/// </summary>
		static int n_Get_width (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_width ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_width' and count(parameter)=0]"
		[Register ("get_width", "()I", "GetGet_widthHandler")]
		public virtual unsafe int Get_width ()
		{
			// "()I": a 32-bit int, unlike picWidth's long.
			const string __id = "get_width.()I";
		
			// Read through InvokeVirtualInt32Method.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls of get_ypsIn.
		/// </summary>
		static Delegate cb_get_ypsIn;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PP_L for the Allocation result.
		/// </summary>
		static Delegate GetGet_ypsInHandler ()
		{
			if (cb_get_ypsIn == null)
				cb_get_ypsIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_ypsIn);
			return cb_get_ypsIn;
		}

		/// <summary>
		/// Returns the managed Allocation to Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_ypsIn (IntPtr jnienv, IntPtr native__this)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get_ypsIn ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='get_ypsIn' and count(parameter)=0]"
		[Register ("get_ypsIn", "()Landroid/renderscript/Allocation;", "GetGet_ypsInHandler")]
		public virtual unsafe global::Android.Renderscripts.Allocation Get_ypsIn ()
		{
			// Returns the Allocation currently held for ypsIn on the Java side.
			const string __id = "get_ypsIn.()Landroid/renderscript/Allocation;";
		
			// A fresh JNI call each time.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned reference as an Allocation and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_blitInput on a managed-subclass instance.
		/// </summary>
		static Delegate cb_set_blitInput_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V: one object argument, no result.
		/// </summary>
		static Delegate GetSet_blitInput_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_set_blitInput_Landroid_renderscript_Allocation_ == null)
				cb_set_blitInput_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_blitInput_Landroid_renderscript_Allocation_);
			return cb_set_blitInput_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed Allocation v and passes it to the virtual Set_blitInput, so an
		/// override sees Java's call.
		/// </summary>
		static void n_Set_blitInput_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the reference belongs to the Java caller's frame.
			global::Android.Renderscripts.Allocation v = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_blitInput (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_blitInput' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("set_blitInput", "(Landroid/renderscript/Allocation;)V", "GetSet_blitInput_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void Set_blitInput (global::Android.Renderscripts.Allocation v)
		{
			// "(Landroid/renderscript/Allocation;)V": one Allocation, no result.
			const string __id = "set_blitInput.(Landroid/renderscript/Allocation;)V";
			// The try/finally exists only to keep v alive across the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null v is sent as a Java null, so this can clear the binding if the Java
				// method accepts null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// The Java object keeps its own reference to whatever it stores, and this wrapper
				// keeps none.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// v's handle in __args does not root the wrapper, so KeepAlive holds it until the
				// call ends.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_forceBW.
		/// </summary>
		static Delegate cb_set_forceBW_Z;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPZ_V: one boolean argument, no result.
		/// </summary>
		static Delegate GetSet_forceBW_ZHandler ()
		{
			if (cb_set_forceBW_Z == null)
				cb_set_forceBW_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Set_forceBW_Z);
			return cb_set_forceBW_Z;
		}

		/// <summary>
		/// The bool arrives by value and needs no wrapping; it is forwarded as is.
		/// </summary>
		static void n_Set_forceBW_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_forceBW (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_forceBW' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set_forceBW", "(Z)V", "GetSet_forceBW_ZHandler")]
		public virtual unsafe void Set_forceBW (bool v)
		{
			// "(Z)V": one boolean, no result.
			const string __id = "set_forceBW.(Z)V";
			// No try/finally is needed, because a primitive carries no object handle that must be
			// kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is copied into the argument slot by value.
			__args [0] = new JniArgumentValue (v);
			// The value is applied by the Java method; this wrapper keeps no copy, so Get_forceBW
			// asks Java again.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_gamma.
		/// </summary>
		static Delegate cb_set_gamma_F;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPF_V for the float argument.
		/// </summary>
		static Delegate GetSet_gamma_FHandler ()
		{
			if (cb_set_gamma_F == null)
				cb_set_gamma_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_Set_gamma_F);
			return cb_set_gamma_F;
		}

		/// <summary>
		/// Forwards the float unchanged to the virtual Set_gamma.
		/// </summary>
		static void n_Set_gamma_F (IntPtr jnienv, IntPtr native__this, float v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_gamma (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_gamma' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("set_gamma", "(F)V", "GetSet_gamma_FHandler")]
		public virtual unsafe void Set_gamma (float v)
		{
			// "(F)V": one float. For example, Set_gamma(2.2f) sends 2.2f to set_gamma.
			const string __id = "set_gamma.(F)V";
			// One slot; primitives need no KeepAlive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No range check: zero, negative or NaN values go through to Java unchanged.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_height.
		/// </summary>
		static Delegate cb_set_height_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPI_V for the int argument.
		/// </summary>
		static Delegate GetSet_height_IHandler ()
		{
			if (cb_set_height_I == null)
				cb_set_height_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_height_I);
			return cb_set_height_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the virtual Set_height.
		/// </summary>
		static void n_Set_height_I (IntPtr jnienv, IntPtr native__this, int v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_height (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_height' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_height", "(I)V", "GetSet_height_IHandler")]
		public virtual unsafe void Set_height (int v)
		{
			// "(I)V": one 32-bit int.
			const string __id = "set_height.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No managed check that the height is positive; 0 or -1 goes to Java as given.
			__args [0] = new JniArgumentValue (v);
			// Only the Java object keeps the value; a later Get_height reads it back from there.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_invert.
		/// </summary>
		static Delegate cb_set_invert_Z;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPZ_V for the boolean argument.
		/// </summary>
		static Delegate GetSet_invert_ZHandler ()
		{
			if (cb_set_invert_Z == null)
				cb_set_invert_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Set_invert_Z);
			return cb_set_invert_Z;
		}

		/// <summary>
		/// Forwards the bool unchanged to the virtual Set_invert.
		/// </summary>
		static void n_Set_invert_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_invert (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_invert' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set_invert", "(Z)V", "GetSet_invert_ZHandler")]
		public virtual unsafe void Set_invert (bool v)
		{
			// "(Z)V": one boolean, no result.
			const string __id = "set_invert.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is copied by value; there is no handle to keep alive.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_picWidth.
		/// </summary>
		static Delegate cb_set_picWidth_J;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPJ_V for the long argument.
		/// </summary>
		static Delegate GetSet_picWidth_JHandler ()
		{
			if (cb_set_picWidth_J == null)
				cb_set_picWidth_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Set_picWidth_J);
			return cb_set_picWidth_J;
		}

		/// <summary>
		/// Forwards the long unchanged to the virtual Set_picWidth.
		/// </summary>
		static void n_Set_picWidth_J (IntPtr jnienv, IntPtr native__this, long v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_picWidth (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_picWidth' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("set_picWidth", "(J)V", "GetSet_picWidth_JHandler")]
		public virtual unsafe void Set_picWidth (long v)
		{
			// "(J)V": a 64-bit long, which is why v is long, not int. For example,
			// Set_picWidth(1920) sends 1920 in a 64-bit slot.
			const string __id = "set_picWidth.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The JniArgumentValue constructor overload for long is chosen by the C# type of v,
			// which must match the J in the signature.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_random.
		/// </summary>
		static Delegate cb_set_random_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPI_V for the int argument.
		/// </summary>
		static Delegate GetSet_random_IHandler ()
		{
			if (cb_set_random_I == null)
				cb_set_random_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_random_I);
			return cb_set_random_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the virtual Set_random.
		/// </summary>
		static void n_Set_random_I (IntPtr jnienv, IntPtr native__this, int v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_random (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_random' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_random", "(I)V", "GetSet_random_IHandler")]
		public virtual unsafe void Set_random (int v)
		{
			// "(I)V": one 32-bit int.
			const string __id = "set_random.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Any int, including 0 or negative values, is passed through unchanged.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_rotation.
		/// </summary>
		static Delegate cb_set_rotation_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPI_V for the int argument.
		/// </summary>
		static Delegate GetSet_rotation_IHandler ()
		{
			if (cb_set_rotation_I == null)
				cb_set_rotation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_rotation_I);
			return cb_set_rotation_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the virtual Set_rotation.
		/// </summary>
		static void n_Set_rotation_I (IntPtr jnienv, IntPtr native__this, int v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_rotation (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_rotation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_rotation", "(I)V", "GetSet_rotation_IHandler")]
		public virtual unsafe void Set_rotation (int v)
		{
			// "(I)V": one 32-bit int.
			const string __id = "set_rotation.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No managed normalisation: Set_rotation(-90) and Set_rotation(270) send different
			// values, and the Java side alone decides what each means.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_splineBlue.
		/// </summary>
		static Delegate cb_set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V, whose one object argument is the Item.
		/// </summary>
		static Delegate GetSet_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler ()
		{
			if (cb_set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ == null)
				cb_set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_);
			return cb_set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
		}

		/// <summary>
		/// Wraps the borrowed Item and forwards it to the virtual Set_splineBlue.
		/// </summary>
		static void n_Set_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_splineBlue (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_splineBlue' and count(parameter)=1 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_Spline.Item']]"
		[Register ("set_splineBlue", "(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V", "GetSet_splineBlue_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler")]
		public virtual unsafe void Set_splineBlue (global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v)
		{
			// One parameter of the nested Java type ScriptField_Spline$Item, no result.
			const string __id = "set_splineBlue.(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V";
			// The try/finally exists only so that v stays alive during the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Item is sent as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Virtual call into set_splineBlue on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive until Java has returned.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_splineGreen.
		/// </summary>
		static Delegate cb_set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V for the Item argument.
		/// </summary>
		static Delegate GetSet_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler ()
		{
			if (cb_set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ == null)
				cb_set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_);
			return cb_set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
		}

		/// <summary>
		/// Wraps the borrowed Item and forwards it to the virtual Set_splineGreen.
		/// </summary>
		static void n_Set_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_splineGreen (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_splineGreen' and count(parameter)=1 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_Spline.Item']]"
		[Register ("set_splineGreen", "(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V", "GetSet_splineGreen_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler")]
		public virtual unsafe void Set_splineGreen (global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v)
		{
			// Same signature shape as set_splineBlue, for the green spline.
			const string __id = "set_splineGreen.(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Item is passed through as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive until Java has returned.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_splineRed.
		/// </summary>
		static Delegate cb_set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V for the Item argument.
		/// </summary>
		static Delegate GetSet_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler ()
		{
			if (cb_set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ == null)
				cb_set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_);
			return cb_set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_;
		}

		/// <summary>
		/// Wraps the borrowed Item and forwards it to the virtual Set_splineRed.
		/// </summary>
		static void n_Set_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_splineRed (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_splineRed' and count(parameter)=1 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_Spline.Item']]"
		[Register ("set_splineRed", "(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V", "GetSet_splineRed_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_Handler")]
		public virtual unsafe void Set_splineRed (global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item v)
		{
			// Same signature shape as the other spline setters, for the red spline.
			const string __id = "set_splineRed.(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Item is passed through as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive until Java has returned.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_uIn.
		/// </summary>
		static Delegate cb_set_uIn_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V for the Allocation argument.
		/// </summary>
		static Delegate GetSet_uIn_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_set_uIn_Landroid_renderscript_Allocation_ == null)
				cb_set_uIn_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_uIn_Landroid_renderscript_Allocation_);
			return cb_set_uIn_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed Allocation and forwards it to the virtual Set_uIn.
		/// </summary>
		static void n_Set_uIn_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation v = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_uIn (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_uIn' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("set_uIn", "(Landroid/renderscript/Allocation;)V", "GetSet_uIn_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void Set_uIn (global::Android.Renderscripts.Allocation v)
		{
			// One Allocation parameter, no result.
			const string __id = "set_uIn.(Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Allocation is sent as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Hands the Allocation to the Java object, which holds its own reference from then
				// on.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive across the JNI call.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_uvPixelStride.
		/// </summary>
		static Delegate cb_set_uvPixelStride_J;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPJ_V for the long argument.
		/// </summary>
		static Delegate GetSet_uvPixelStride_JHandler ()
		{
			if (cb_set_uvPixelStride_J == null)
				cb_set_uvPixelStride_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Set_uvPixelStride_J);
			return cb_set_uvPixelStride_J;
		}

		/// <summary>
		/// Forwards the long unchanged to the virtual Set_uvPixelStride.
		/// </summary>
		static void n_Set_uvPixelStride_J (IntPtr jnienv, IntPtr native__this, long v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_uvPixelStride (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_uvPixelStride' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("set_uvPixelStride", "(J)V", "GetSet_uvPixelStride_JHandler")]
		public virtual unsafe void Set_uvPixelStride (long v)
		{
			// "(J)V": a 64-bit value.
			const string __id = "set_uvPixelStride.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No check that the stride is positive or matches any Allocation; the number goes to
			// Java as given.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_uvRowStride.
		/// </summary>
		static Delegate cb_set_uvRowStride_J;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPJ_V for the long argument.
		/// </summary>
		static Delegate GetSet_uvRowStride_JHandler ()
		{
			if (cb_set_uvRowStride_J == null)
				cb_set_uvRowStride_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Set_uvRowStride_J);
			return cb_set_uvRowStride_J;
		}

		/// <summary>
		/// Forwards the long unchanged to the virtual Set_uvRowStride.
		/// </summary>
		static void n_Set_uvRowStride_J (IntPtr jnienv, IntPtr native__this, long v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_uvRowStride (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_uvRowStride' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("set_uvRowStride", "(J)V", "GetSet_uvRowStride_JHandler")]
		public virtual unsafe void Set_uvRowStride (long v)
		{
			// "(J)V": a 64-bit value, like uvPixelStride.
			const string __id = "set_uvRowStride.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Copied by value; a primitive has no handle to keep alive.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_vIn.
		/// </summary>
		static Delegate cb_set_vIn_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V for the Allocation argument.
		/// </summary>
		static Delegate GetSet_vIn_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_set_vIn_Landroid_renderscript_Allocation_ == null)
				cb_set_vIn_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_vIn_Landroid_renderscript_Allocation_);
			return cb_set_vIn_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed Allocation and forwards it to the virtual Set_vIn.
		/// </summary>
		static void n_Set_vIn_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation v = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_vIn (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_vIn' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("set_vIn", "(Landroid/renderscript/Allocation;)V", "GetSet_vIn_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void Set_vIn (global::Android.Renderscripts.Allocation v)
		{
			// One Allocation parameter, no result.
			const string __id = "set_vIn.(Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Allocation is sent as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive across the JNI call.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of set_width.
		/// </summary>
		static Delegate cb_set_width_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPI_V for the int argument.
		/// </summary>
		static Delegate GetSet_width_IHandler ()
		{
			if (cb_set_width_I == null)
				cb_set_width_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Set_width_I);
			return cb_set_width_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the virtual Set_width.
		/// </summary>
		static void n_Set_width_I (IntPtr jnienv, IntPtr native__this, int v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_width (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_width' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set_width", "(I)V", "GetSet_width_IHandler")]
		public virtual unsafe void Set_width (int v)
		{
			// "(I)V": a 32-bit int, unlike set_picWidth's long.
			const string __id = "set_width.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No managed range check; the Java side receives exactly v.
			__args [0] = new JniArgumentValue (v);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of set_ypsIn.
		/// </summary>
		static Delegate cb_set_ypsIn_Landroid_renderscript_Allocation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate of type _JniMarshal_PPL_V for the Allocation argument.
		/// </summary>
		static Delegate GetSet_ypsIn_Landroid_renderscript_Allocation_Handler ()
		{
			if (cb_set_ypsIn_Landroid_renderscript_Allocation_ == null)
				cb_set_ypsIn_Landroid_renderscript_Allocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_ypsIn_Landroid_renderscript_Allocation_);
			return cb_set_ypsIn_Landroid_renderscript_Allocation_;
		}

		/// <summary>
		/// Wraps the borrowed Allocation and forwards it to the virtual Set_ypsIn.
		/// </summary>
		static void n_Set_ypsIn_Landroid_renderscript_Allocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			ScriptC_Scripts __this = global::Java.Lang.Object.GetObject<ScriptC_Scripts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Renderscripts.Allocation v = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Allocation> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Set_ypsIn (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_Scripts']/method[@name='set_ypsIn' and count(parameter)=1 and parameter[1][@type='android.renderscript.Allocation']]"
		[Register ("set_ypsIn", "(Landroid/renderscript/Allocation;)V", "GetSet_ypsIn_Landroid_renderscript_Allocation_Handler")]
		public virtual unsafe void Set_ypsIn (global::Android.Renderscripts.Allocation v)
		{
			// One Allocation parameter, no result.
			const string __id = "set_ypsIn.(Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Allocation is sent as a Java null.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Virtual call, so a Java override of set_ypsIn is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps v's wrapper alive until the call has returned.
				GC.KeepAlive (v);
			}
		}
	}
}

/*
 * Wraps a Java class of static camera-frame routines so managed code can call them through JNI.
 * Each static wrapper packs its arguments into a stack-allocated JniArgumentValue array in the
 * order of the Java signature, passing object arguments as Java handles, or a null handle when the
 * managed reference is null. It then invokes the Java method named by the signature string through
 * the shared _members table and returns the Java bool unchanged. Managed arguments are kept alive
 * until the call returns, and any Java string created for a call is released afterwards. The
 * preset methods and AvailableSplinePresets all refer to presets by plain string id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='Rendering']"
	[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/Rendering", DoNotGenerateAcw=true)]
	public sealed class Rendering : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name. Every field access, constructor
		/// and method call below resolves through this one table, so the class path here must match
		/// the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/norvonia/nativetools/camera/Rendering", typeof (Rendering));

		/// <summary>
		/// Raw JNI class handle from the peer table. `new` hides the base class's class_ref, so
		/// lookups made through this type use this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table, so inherited code dispatches against this
		/// Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// peer belongs to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new one. transfer says
		/// whether this wrapper takes over that reference.
		/// </summary>
		internal Rendering (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='Rendering']/field[@name='RANDOM']"
		[Register ("RANDOM")]
		public static global::Java.Util.Random Random {
			get {
				// The id is the field name plus its JNI type descriptor. Each read fetches the
				// current Java object and wraps it, and TransferLocalRef hands the local reference
				// to that wrapper so it is not leaked.
				const string __id = "RANDOM.Ljava/util/Random;";
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Random> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='Rendering']/field[@name='Verbose']"
		[Register ("Verbose")]
		public static bool Verbose {
			get {
				const string __id = "Verbose.Z";

				// Reads the Java static boolean on every access, so a value changed from Java is
				// seen here too.
				var __v = _members.StaticFields.GetBooleanValue (__id);
				return __v;
			}
			set {
				const string __id = "Verbose.Z";

				try {
					// Writes straight through to the Java field. No managed copy is kept, so this
					// getter and setter always agree with the Java side.
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='Rendering']/constructor[@name='Rendering' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Rendering () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, and
			// creating another would leave one of them unused.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// These three steps must stay in this order. First the Java object is created for
				// this managed type, then its handle is attached to this wrapper, which takes over
				// the local reference. Only after that is creation finished for this instance.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		public static unsafe global::System.Collections.Generic.IList<string> AvailableSplinePresets {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='Rendering']/method[@name='GetAvailableSplinePresets' and count(parameter)=0]"
			[Register ("GetAvailableSplinePresets", "()Ljava/util/List;", "")]
			get {
				// Every read makes a new static JNI call and returns a fresh list, so cache the
				// result if it is read repeatedly.
				const string __id = "GetAvailableSplinePresets.()Ljava/util/List;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The returned list wraps the Java list and takes over its local reference.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Passes a preset id and one ChannelSpline per color channel to the Java method, and
		/// returns its bool result unchanged.
		/// </summary>
		[Register ("AddUpdateSplinesPreset", "(Landroid/renderscript/RenderScript;Ljava/lang/String;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;)Z", "")]
		public static unsafe bool AddUpdateSplinesPreset (global::Android.Renderscripts.RenderScript rs, string id, global::Com.Norvonia.Nativetools.Camera.ChannelSpline red, global::Com.Norvonia.Nativetools.Camera.ChannelSpline green, global::Com.Norvonia.Nativetools.Camera.ChannelSpline blue)
		{
			const string __id = "AddUpdateSplinesPreset.(Landroid/renderscript/RenderScript;Ljava/lang/String;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;)Z";
			// NewString creates a JNI local reference. It is deleted in the finally block so that
			// repeated calls do not fill the thread's local reference table.
			var native_id = global::Android.Runtime.JNIEnv.NewString (id);
			try {
				// Five slots, one per Java parameter, in the order of the signature string. The
				// stack array lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (native_id);
				__args [2] = new JniArgumentValue (red == null ? IntPtr.Zero : ((global::Java.Lang.Object) red).Handle);
				__args [3] = new JniArgumentValue (green == null ? IntPtr.Zero : ((global::Java.Lang.Object) green).Handle);
				__args [4] = new JniArgumentValue (blue == null ? IntPtr.Zero : ((global::Java.Lang.Object) blue).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// KeepAlive stops the collector from finalizing these wrappers, which would
				// release their Java objects, while the JNI call still uses their raw handles.
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (red);
				global::System.GC.KeepAlive (green);
				global::System.GC.KeepAlive (blue);
				// The delete is skipped when id was null.
				if (id != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Sends one camera Image, the output Allocation and the adjustment settings to the Java
		/// routine through the given ScriptC_Scripts renderer. rotation, gamma and the two flags go
		/// across as plain JNI primitives.
		/// </summary>
		[Register ("BlitAdjust", "(Landroid/renderscript/RenderScript;Lcom/norvonia/nativetools/camera/ScriptC_Scripts;Landroid/media/Image;Landroid/renderscript/Allocation;IFZZ)Z", "")]
		public static unsafe bool BlitAdjust (global::Android.Renderscripts.RenderScript rs, global::Com.Norvonia.Nativetools.Camera.ScriptC_Scripts renderer, global::Android.Media.Image image, global::Android.Renderscripts.Allocation outTexture, int rotation, float gamma, bool bw, bool invert)
		{
			const string __id = "BlitAdjust.(Landroid/renderscript/RenderScript;Lcom/norvonia/nativetools/camera/ScriptC_Scripts;Landroid/media/Image;Landroid/renderscript/Allocation;IFZZ)Z";
			try {
				// Eight slots in signature order: four objects, then I, F, Z, Z. If two values of
				// the same type were swapped, they would reach the wrong Java parameters without
				// any error from this code.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (renderer == null ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
				__args [2] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [3] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				__args [4] = new JniArgumentValue (rotation);
				__args [5] = new JniArgumentValue (gamma);
				__args [6] = new JniArgumentValue (bw);
				__args [7] = new JniArgumentValue (invert);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps all four object arguments alive until the call has returned, including the
				// source image.
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (renderer);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (outTexture);
			}
		}

		/// <summary>
		/// Takes the three channel curves as objects instead of a preset id. No Java string is
		/// created, so the finally block only has to keep the six object arguments alive.
		/// </summary>
		[Register ("BlitWithFiltersYuv420888toRGB", "(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;FZ)Z", "")]
		public static unsafe bool BlitWithFiltersYuv420888toRGB (global::Android.Renderscripts.RenderScript rs, global::Android.Media.Image image, global::Android.Renderscripts.Allocation outTexture, global::Com.Norvonia.Nativetools.Camera.ChannelSpline red, global::Com.Norvonia.Nativetools.Camera.ChannelSpline green, global::Com.Norvonia.Nativetools.Camera.ChannelSpline blue, float gamma, bool bw)
		{
			const string __id = "BlitWithFiltersYuv420888toRGB.(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;Lcom/norvonia/nativetools/camera/ChannelSpline;FZ)Z";
			try {
				// Objects first, then gamma as F and bw as Z, matching the tail of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [2] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				__args [3] = new JniArgumentValue (red == null ? IntPtr.Zero : ((global::Java.Lang.Object) red).Handle);
				__args [4] = new JniArgumentValue (green == null ? IntPtr.Zero : ((global::Java.Lang.Object) green).Handle);
				__args [5] = new JniArgumentValue (blue == null ? IntPtr.Zero : ((global::Java.Lang.Object) blue).Handle);
				__args [6] = new JniArgumentValue (gamma);
				__args [7] = new JniArgumentValue (bw);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (outTexture);
				global::System.GC.KeepAlive (red);
				global::System.GC.KeepAlive (green);
				global::System.GC.KeepAlive (blue);
			}
		}

		/// <summary>
		/// Only the handle of rendererLut is passed. Any table it applies must therefore already be
		/// set on that object by the caller before this call.
		/// </summary>
		[Register ("BlitWithLUT", "(Landroid/renderscript/RenderScript;Lcom/norvonia/nativetools/camera/ScriptC_Scripts;Landroid/renderscript/ScriptIntrinsicLUT;Landroid/media/Image;Landroid/renderscript/Allocation;IF)Z", "")]
		public static unsafe bool BlitWithLUT (global::Android.Renderscripts.RenderScript rs, global::Com.Norvonia.Nativetools.Camera.ScriptC_Scripts renderer, global::Android.Renderscripts.ScriptIntrinsicLUT rendererLut, global::Android.Media.Image image, global::Android.Renderscripts.Allocation outTexture, int rotation, float gamma)
		{
			const string __id = "BlitWithLUT.(Landroid/renderscript/RenderScript;Lcom/norvonia/nativetools/camera/ScriptC_Scripts;Landroid/renderscript/ScriptIntrinsicLUT;Landroid/media/Image;Landroid/renderscript/Allocation;IF)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (renderer == null ? IntPtr.Zero : ((global::Java.Lang.Object) renderer).Handle);
				__args [2] = new JniArgumentValue (rendererLut == null ? IntPtr.Zero : ((global::Java.Lang.Object) rendererLut).Handle);
				__args [3] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [4] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				__args [5] = new JniArgumentValue (rotation);
				__args [6] = new JniArgumentValue (gamma);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (renderer);
				global::System.GC.KeepAlive (rendererLut);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (outTexture);
			}
		}

		/// <summary>
		/// Passes the curves by preset id rather than as ChannelSpline objects. The id is converted
		/// to a Java string for the call and released afterwards.
		/// </summary>
		[Register ("BlitWithPresetYuv420888toRGB", "(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;Ljava/lang/String;FZ)Z", "")]
		public static unsafe bool BlitWithPresetYuv420888toRGB (global::Android.Renderscripts.RenderScript rs, global::Android.Media.Image image, global::Android.Renderscripts.Allocation outTexture, string presetId, float gamma, bool bw)
		{
			const string __id = "BlitWithPresetYuv420888toRGB.(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;Ljava/lang/String;FZ)Z";
			// Created before the try block, so that the finally block can delete it once the call
			// is done.
			var native_presetId = global::Android.Runtime.JNIEnv.NewString (presetId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [2] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				__args [3] = new JniArgumentValue (native_presetId);
				__args [4] = new JniArgumentValue (gamma);
				__args [5] = new JniArgumentValue (bw);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (outTexture);
				// As in AddUpdateSplinesPreset, the delete is skipped when presetId was null.
				if (presetId != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_presetId);
			}
		}

		/// <summary>
		/// The shortest path: only the context, the source Image and the target Allocation are
		/// passed, with no rotation, gamma or filter settings.
		/// </summary>
		[Register ("BlitYuv420888toRGB", "(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;)Z", "")]
		public static unsafe bool BlitYuv420888toRGB (global::Android.Renderscripts.RenderScript rs, global::Android.Media.Image image, global::Android.Renderscripts.Allocation outTexture)
		{
			const string __id = "BlitYuv420888toRGB.(Landroid/renderscript/RenderScript;Landroid/media/Image;Landroid/renderscript/Allocation;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (image == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [2] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (outTexture);
			}
		}

		/// <summary>
		/// Passes only the context and a target Allocation. There is no source image and no result
		/// to check.
		/// </summary>
		[Register ("TestOutput", "(Landroid/renderscript/RenderScript;Landroid/renderscript/Allocation;)V", "")]
		public static unsafe void TestOutput (global::Android.Renderscripts.RenderScript rs, global::Android.Renderscripts.Allocation outTexture)
		{
			const string __id = "TestOutput.(Landroid/renderscript/RenderScript;Landroid/renderscript/Allocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (rs == null ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (outTexture == null ? IntPtr.Zero : ((global::Java.Lang.Object) outTexture).Handle);
				// Uses the void invoker, because the Java signature ends in V.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (outTexture);
			}
		}

	}
}

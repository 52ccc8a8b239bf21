/*
 * Wraps a Java preset that groups three ChannelSpline curves (R, G and B), three matching
 * ScriptField_Spline.Item caches, a string id and a RenderScript ScriptIntrinsicLUT. It also
 * exposes the Java methods CreateLUT and Destroy. Every property reads or writes the Java field
 * directly over JNI, using GetObject to turn handles into managed peers and ToLocalJniHandle to go
 * the other way. CreateLUT and Destroy are virtual and registered with connector methods. A
 * managed subclass that overrides them is therefore also called when Java code invokes them, while
 * managed calls go through _members to the Java implementation.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']"
	[Register ("com/norvonia/nativetools/camera/ChannelSplinePreset", DoNotGenerateAcw=true)]
	public class ChannelSplinePreset : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='cacheB']"
		[Register ("cacheB")]
		public global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item CacheB {
			get {
				// Reads the cacheB object field and wraps it in a ScriptField_Spline.Item peer.
				// With TransferLocalRef, GetObject takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (_members.InstanceFields.GetObjectValue ("cacheB.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Gets a new local reference to the Java object behind value. The finally block
				// below releases it once the field holds the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The JNI descriptor names the nested Java class with '$', so the field type
					// must match ScriptField_Spline$Item exactly.
					_members.InstanceFields.SetValue ("cacheB.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally so that a failing SetValue still frees the local
					// reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='cacheG']"
		[Register ("cacheG")]
		public global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item CacheG {
			get {
				// Same peer wrapping as CacheB, against the cacheG field.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (_members.InstanceFields.GetObjectValue ("cacheG.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same local-reference lifetime as the CacheB setter: create, store, then release.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("cacheG.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='cacheR']"
		[Register ("cacheR")]
		public global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item CacheR {
			get {
				// Same peer wrapping as CacheB, against the cacheR field.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (_members.InstanceFields.GetObjectValue ("cacheR.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same local-reference lifetime as the CacheB setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("cacheR.Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='id']"
		[Register ("id")]
		public string? Id {
			get {
				// Converts the Java String in the id field to a managed string. With
				// TransferLocalRef, GetString releases the local reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// NewString builds a Java String from value and returns it as a local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// The field now holds the String, so the local reference can go even if
					// SetValue threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='ScriptIntrinsicLUT']"
		[Register ("ScriptIntrinsicLUT")]
		public global::Android.Renderscripts.ScriptIntrinsicLUT? ScriptIntrinsicLUT {
			get {
				// Inside this class the name ScriptIntrinsicLUT refers to the property, so the
				// RenderScript type has to be written fully qualified with global::.
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.ScriptIntrinsicLUT> (_members.InstanceFields.GetObjectValue ("ScriptIntrinsicLUT.Landroid/renderscript/ScriptIntrinsicLUT;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android")]
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The descriptor names the platform class
					// android/renderscript/ScriptIntrinsicLUT, which this field holds.
					_members.InstanceFields.SetValue ("ScriptIntrinsicLUT.Landroid/renderscript/ScriptIntrinsicLUT;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='splineB']"
		[Register ("splineB")]
		public global::Com.Norvonia.Nativetools.Camera.ChannelSpline SplineB {
			get {
				// Returns the blue-channel spline as a ChannelSpline peer built from the field's
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ChannelSpline> (_members.InstanceFields.GetObjectValue ("splineB.Lcom/norvonia/nativetools/camera/ChannelSpline;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// A local reference to the spline's Java object, released after the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("splineB.Lcom/norvonia/nativetools/camera/ChannelSpline;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='splineG']"
		[Register ("splineG")]
		public global::Com.Norvonia.Nativetools.Camera.ChannelSpline SplineG {
			get {
				// Green-channel spline, with the same read path as SplineB.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ChannelSpline> (_members.InstanceFields.GetObjectValue ("splineG.Lcom/norvonia/nativetools/camera/ChannelSpline;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same create, store and release order as the SplineB setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("splineG.Lcom/norvonia/nativetools/camera/ChannelSpline;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/field[@name='splineR']"
		[Register ("splineR")]
		public global::Com.Norvonia.Nativetools.Camera.ChannelSpline SplineR {
			get {
				// Red-channel spline, with the same read path as SplineB.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ChannelSpline> (_members.InstanceFields.GetObjectValue ("splineR.Lcom/norvonia/nativetools/camera/ChannelSpline;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same create, store and release order as the SplineB setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("splineR.Lcom/norvonia/nativetools/camera/ChannelSpline;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java ChannelSplinePreset class, read through _members.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared member table for all field reads and writes and for the CreateLUT and Destroy
		/// calls on this instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class tell a plain ChannelSplinePreset
		/// from a managed subclass that overrides CreateLUT or Destroy.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The runtime also uses it when n_CreateLUT or n_Destroy
		/// meets a Java object that has no peer yet.
		/// </summary>
		protected ChannelSplinePreset (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/constructor[@name='ChannelSplinePreset' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ChannelSplinePreset () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side started the creation. Creating
			// again would leave an orphan object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object for this runtime type, so a managed subclass gets its own
			// Java type and its overrides can be reached from Java.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// The handle is stored before FinishCreateInstance so that calls the Java constructor
			// makes back into overridden methods find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the Java-to-managed CreateLUT callback. It is created the first time it is
		/// asked for and then reused.
		/// </summary>
		static Delegate? cb_CreateLUT_Landroid_renderscript_RenderScript_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector method named in CreateLUT's Register attribute. The runtime asks it for the
		/// delegate when it registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetCreateLUT_Landroid_renderscript_RenderScript_Handler ()
		{
			if (cb_CreateLUT_Landroid_renderscript_RenderScript_ == null)
				cb_CreateLUT_Landroid_renderscript_RenderScript_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateLUT_Landroid_renderscript_RenderScript_);
			return cb_CreateLUT_Landroid_renderscript_RenderScript_;
		}

		/// <summary>
		/// Entry point for calls from Java. It turns the raw this and argument handles into managed
		/// peers with DoNotTransfer, because those references belong to the Java caller. It then
		/// calls the virtual CreateLUT, so a managed override runs.
		/// </summary>
		static void n_CreateLUT_Landroid_renderscript_RenderScript_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rs)
		{
			global::Com.Norvonia.Nativetools.Camera.ChannelSplinePreset __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ChannelSplinePreset> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// rs stays null when Java passed null; it is forwarded unchanged.
			global::Android.Renderscripts.RenderScript? rs = global::Java.Lang.Object.GetObject<global::Android.Renderscripts.RenderScript> (native_rs, JniHandleOwnership.DoNotTransfer);
			__this.CreateLUT (rs);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/method[@name='CreateLUT' and count(parameter)=1 and parameter[1][@type='android.renderscript.RenderScript']]"
		[Register ("CreateLUT", "(Landroid/renderscript/RenderScript;)V", "GetCreateLUT_Landroid_renderscript_RenderScript_Handler")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android")]
		public virtual unsafe void CreateLUT (global::Android.Renderscripts.RenderScript? rs)
		{
			try {
				// One JNI argument slot on the stack. stackalloc avoids a heap allocation, and the
				// slot lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rs is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// Calls the Java CreateLUT by name and signature; it takes a RenderScript and
				// returns void.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("CreateLUT.(Landroid/renderscript/RenderScript;)V", this, __args);
			} finally {
				// Keeps rs reachable until the call has returned, so its peer cannot be finalized
				// and its handle released while Java is still using it.
				GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed Destroy callback, created on first request.
		/// </summary>
		static Delegate? cb_Destroy;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in Destroy's Register attribute, used when the runtime registers native
		/// methods for a managed subclass.
		/// </summary>
		static Delegate GetDestroyHandler ()
		{
			if (cb_Destroy == null)
				cb_Destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_Destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the managed peer of the Java receiver without taking over its reference, then
			// calls the virtual Destroy.
			global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ChannelSplinePreset> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Destroy ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSplinePreset']/method[@name='Destroy' and count(parameter)=0]"
		[Register ("Destroy", "()V", "GetDestroyHandler")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "Destroy.()V";
			try {
				// Calls the Java Destroy on this object. There are no arguments, so null is passed
				// for the argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Per-class JNI cache keyed by the Java class name. Every field ID and method ID used
		/// above is resolved through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/ChannelSplinePreset", typeof (ChannelSplinePreset));
	}
}

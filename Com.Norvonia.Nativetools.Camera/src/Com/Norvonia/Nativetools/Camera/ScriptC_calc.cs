/*
 * Wraps a Java RenderScript script class that holds two buffers, one of scaling parameters and one
 * of scaling results. The constructor creates the Java script for a RenderScript context, the
 * Bind_ methods hand a ScriptField object to it, and the Get_ methods return a ScriptField object
 * from it. Unlike Rendering, every method here is virtual and registered with a connector. A
 * managed subclass can therefore override a method, and Java calls reach that override through the
 * static n_ callbacks, which map the Java this pointer to its managed peer and forward to the
 * virtual method.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']"
	[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptC_calc", DoNotGenerateAcw=true)]
	public class ScriptC_calc : global::Android.Renderscripts.ScriptC {
		/// <summary>
		/// Binds the wrapper to the Java class by JNI name. All constructor and method lookups
		/// below use this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptC_calc", typeof (ScriptC_calc));

		/// <summary>
		/// Hides the base ScriptC class_ref so that class lookups from this type use this Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets inherited code dispatch against this Java class instead of the base ScriptC
		/// members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Protected so that subclasses and the runtime can wrap an existing Java object. transfer
		/// decides whether the wrapper owns the reference.
		/// </summary>
		protected ScriptC_calc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']/constructor[@name='ScriptC_calc' and count(parameter)=1 and parameter[1][@type='android.renderscript.RenderScript']]"
		[Register (".ctor", "(Landroid/renderscript/RenderScript;)V", "")]
		public unsafe ScriptC_calc (global::Android.Renderscripts.RenderScript rs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/renderscript/RenderScript;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The context is the only constructor argument. A null rs is sent as a null
				// handle.
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// Create, attach, then finish, in this order. The handle has to be set on this
				// wrapper before creation is completed for it.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps rs alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Cached marshaling delegate for the Java-to-managed callback. It is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_;
		#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute of Bind_scaleParams. The runtime asks it
		/// for the delegate when native methods of a managed subclass are registered.
		/// </summary>
		static Delegate GetBind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Handler ()
		{
			if (cb_bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_ == null)
				cb_bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_);
			return cb_bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_;
		}

		/// <summary>
		/// Runs when Java calls bind_scaleParams on a managed subclass. Both handles are looked up
		/// with DoNotTransfer because Java still owns those references. The call then goes to the
		/// virtual method, so an override runs.
		/// </summary>
		static void n_Bind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptC_calc __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptC_calc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? v = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Bind_scaleParams (v!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']/method[@name='bind_scaleParams' and count(parameter)=1 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_ScaleSurfaceParams']]"
		[Register ("bind_scaleParams", "(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;)V", "GetBind_scaleParams_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Handler")]
		public virtual unsafe void Bind_scaleParams (global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams v)
		{
			const string __id = "bind_scaleParams.(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (v == null ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Dispatches virtually on the Java object, so an override of bind_scaleParams in a
				// Java subclass is used.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Same callback pattern as for scaleParams, used for the result buffer.
		/// </summary>
		static Delegate? cb_bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_;
		#pragma warning disable 0169
		static Delegate GetBind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Handler ()
		{
			if (cb_bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_ == null)
				cb_bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_);
			return cb_bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_;
		}

		/// <summary>
		/// Maps both handles to managed peers without taking ownership, then calls the virtual
		/// Bind_scaleResult.
		/// </summary>
		static void n_Bind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptC_calc __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptC_calc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? v = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.Bind_scaleResult (v!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']/method[@name='bind_scaleResult' and count(parameter)=1 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_ScaleSurfaceResult']]"
		[Register ("bind_scaleResult", "(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;)V", "GetBind_scaleResult_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Handler")]
		public virtual unsafe void Bind_scaleResult (global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult v)
		{
			const string __id = "bind_scaleResult.(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (v == null ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Virtual dispatch on the Java side, as in Bind_scaleParams.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Cached delegate for get_scaleParams. It takes no arguments and returns an object handle,
		/// hence the PP_L marshaler.
		/// </summary>
		static Delegate? cb_get_scaleParams;
		#pragma warning disable 0169
		static Delegate GetGet_scaleParamsHandler ()
		{
			if (cb_get_scaleParams == null)
				cb_get_scaleParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_scaleParams);
			return cb_get_scaleParams;
		}

		static IntPtr n_Get_scaleParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptC_calc __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptC_calc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the managed result, which Java
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.Get_scaleParams ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']/method[@name='get_scaleParams' and count(parameter)=0]"
		[Register ("get_scaleParams", "()Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "GetGet_scaleParamsHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams Get_scaleParams ()
		{
			const string __id = "get_scaleParams.()Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;";
			try {
				// No arguments are passed, so null is given in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// explicit delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for get_scaleResult, built on first request like the others.
		/// </summary>
		static Delegate? cb_get_scaleResult;
		#pragma warning disable 0169
		static Delegate GetGet_scaleResultHandler ()
		{
			if (cb_get_scaleResult == null)
				cb_get_scaleResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_scaleResult);
			return cb_get_scaleResult;
		}

		static IntPtr n_Get_scaleResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptC_calc __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptC_calc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local reference that Java owns after the callback.
			return JNIEnv.ToLocalJniHandle (__this.Get_scaleResult ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptC_calc']/method[@name='get_scaleResult' and count(parameter)=0]"
		[Register ("get_scaleResult", "()Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "GetGet_scaleResultHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult Get_scaleResult ()
		{
			const string __id = "get_scaleResult.()Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference from the virtual call.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

	}
}

/*
 * Lets managed code drive a Java class that keeps an array of entries, each holding two int
 * values, scaleX and scaleY. Each public member packs its arguments into a stack-allocated
 * JniArgumentValue array and calls the Java method through the shared static _members table, using
 * the method name and JNI signature. Object results come back as local references and are wrapped
 * with TransferLocalRef. The n_ methods and their handler getters run the other way: Java enters
 * through them, the existing managed peer is looked up, and the call goes to the virtual method,
 * so a managed subclass override runs. Item is a nested peer type with no members of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvonia.Nativetools.Camera {
	/// <java-name>
	/// com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult", DoNotGenerateAcw=true)]
	public class ScriptField_ScaleSurfaceResult : global::Android.Renderscripts.Script.FieldBase {
		/// <summary>
		/// Raw JNI class handle taken from the shared member table. The new modifier hides the base
		/// class_ref, so lookups through this type use the Java class named in the Register
		/// attribute rather than Script.FieldBase.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the one static table for every instance, so all instance and static calls here
		/// resolve methods against the same Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, tells the base invocation logic which Java class and managed
		/// type the member table belongs to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer says
		/// whether the wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected ScriptField_ScaleSurfaceResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Method IDs are looked up and cached by the name-plus-signature strings used below, so
		/// those strings must match the Java class exactly or the call fails when it is made.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult", typeof (ScriptField_ScaleSurfaceResult));

		/// <summary>Creates a new instance backed by a native peer.</summary>
		/// <java-name>
		/// <![CDATA[(Landroid/renderscript/RenderScript;I)V]]>
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/renderscript/RenderScript;I)V", "")]
		public unsafe ScriptField_ScaleSurfaceResult (global::Android.Renderscripts.RenderScript rs, int count) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor received IntPtr.Zero, so Handle is nonzero here only if the
			// runtime has already bound a Java object to this instance; then no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments live on the stack only for this call. A null rs is passed as a
				// null JNI reference rather than rejected, leaving the Java constructor to
				// respond.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				// GetType() is passed so that a managed subclass is created as its own type.
				// SetHandle runs between StartCreateInstance and FinishCreateInstance so the Java
				// object already has its managed peer when creation completes, and the returned
				// local reference is taken over.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;I)V", this, __args);
			} finally {
				// Keeps rs reachable until the JNI call returns; otherwise the collector could
				// finalize it after its Handle was read and release the reference the call still
				// uses.
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>Creates a new instance backed by a native peer.</summary>
		/// <java-name>
		/// <![CDATA[(Landroid/renderscript/RenderScript;II)V]]>
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Landroid/renderscript/RenderScript;II)V", "")]
		public unsafe ScriptField_ScaleSurfaceResult (global::Android.Renderscripts.RenderScript rs, int count, int usages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation order as the two-argument constructor, with usages added as the third
			// argument to match the (RenderScript, int, int) descriptor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				__args [2] = new JniArgumentValue (usages);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Cache for the Java-to-managed delegate of copyAll. It stays null until the runtime asks
		/// for the handler, then it is built once and reused.
		/// </summary>
		static Delegate? cb_copyAll;
#pragma warning disable 0169
		/// <summary>
		/// Named in CopyAll's Register attribute, and the runtime finds it by that name when it
		/// registers native methods for a managed subclass, so renaming it breaks that link.
		/// </summary>
		static Delegate GetCopyAllHandler ()
		{
			// There is no lock, so two threads may each build a delegate, but both wrap the same
			// static method and either result works.
			if (cb_copyAll == null)
				cb_copyAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CopyAll);
			return cb_copyAll;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this. It finds the managed peer
		/// without taking ownership of the reference and calls the virtual CopyAll, so a subclass
		/// override runs.
		/// </summary>
		static void n_CopyAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CopyAll ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("copyAll", "()V", "GetCopyAllHandler")]
		public virtual unsafe void CopyAll ()
		{
			// Goes through the virtual call path with no arguments, so an override of copyAll in a
			// Java subclass is the one that runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("copyAll.()V", this, null);
		}

		/// <summary>
		/// Unlike the constructors, this static factory returns whatever object the Java method
		/// builds, wrapped as a managed peer. A null Java result comes back as null, which is why
		/// the return type is nullable.
		/// </summary>
		[global::Android.Runtime.Register ("create1D", "(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? Create1D (global::Android.Renderscripts.RenderScript rs, int dimX)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so the
				// caller never deletes it.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Same as the two-argument Create1D with usages appended. The (RenderScript, int, int)
		/// descriptor selects this Java overload, so argument count and order must follow it.
		/// </summary>
		[global::Android.Runtime.Register ("create1D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? Create1D (global::Android.Renderscripts.RenderScript rs, int dimX, int usages)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (usages);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Passes dimX, then dimY. The descriptor is identical to the three-argument Create1D, so
		/// only the method name separates the two in the lookup string; mixing up the names would
		/// still find a method.
		/// </summary>
		[global::Android.Runtime.Register ("create2D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? Create2D (global::Android.Renderscripts.RenderScript rs, int dimX, int dimY)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Four JNI arguments, rs, dimX, dimY and usages, in the order the (RenderScript, int, int,
		/// int) descriptor requires.
		/// </summary>
		[global::Android.Runtime.Register ("create2D", "(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? Create2D (global::Android.Renderscripts.RenderScript rs, int dimX, int dimY, int usages)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
				__args [3] = new JniArgumentValue (usages);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Takes a caller-built Type.Builder instead of explicit dimensions. Both object arguments
		/// are reduced to raw handles, which is why both are kept alive below.
		/// </summary>
		[global::Android.Runtime.Register ("createCustom", "(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult? CreateCustom (global::Android.Renderscripts.RenderScript rs, global::Android.Renderscripts.Type.Builder tb, int usages)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue ((tb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tb).Handle);
				__args [2] = new JniArgumentValue (usages);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createCustom.(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only raw handles of rs and tb went into the call, so both objects must stay
				// reachable until it returns.
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (tb);
			}
		}

		/// <summary>
		/// Result is wrapped as the platform Element type rather than this class.
		/// </summary>
		[global::Android.Runtime.Register ("createElement", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", "")]
		public static unsafe global::Android.Renderscripts.Element? CreateElement (global::Android.Renderscripts.RenderScript rs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createElement.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Element> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// The returned builder has the type CreateCustom accepts, so it can be adjusted and passed
		/// back there.
		/// </summary>
		[global::Android.Runtime.Register ("createTypeBuilder", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", "")]
		public static unsafe global::Android.Renderscripts.Type.Builder? CreateTypeBuilder (global::Android.Renderscripts.RenderScript rs)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createTypeBuilder.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Type.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Cache for the handler that lets Java call get on a managed subclass.
		/// </summary>
		static Delegate? cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// On this path the managed Item result is turned into a new local JNI reference, which is
		/// handed back to Java as the return value.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the entry at index as an Item wrapper. The index is passed through unchecked, so
		/// range handling rests with the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("get", "(I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item;", "GetGet_IHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult.Item? Get (int index)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_scaleX_I;
#pragma warning disable 0169
		static Delegate GetGet_scaleX_IHandler ()
		{
			if (cb_get_scaleX_I == null)
				cb_get_scaleX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_scaleX_I);
			return cb_get_scaleX_I;
		}

		/// <summary>
		/// The override's int goes straight back to Java; a primitive result needs no reference
		/// handling.
		/// </summary>
		static int n_Get_scaleX_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_scaleX (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads only scaleX at index as a raw int, without building an Item wrapper; the JNI int
		/// result is returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("get_scaleX", "(I)I", "GetGet_scaleX_IHandler")]
		public virtual unsafe int Get_scaleX (int index)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("get_scaleX.(I)I", this, __args);
			return __rm;
		}

		static Delegate? cb_get_scaleY_I;
#pragma warning disable 0169
		static Delegate GetGet_scaleY_IHandler ()
		{
			if (cb_get_scaleY_I == null)
				cb_get_scaleY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_scaleY_I);
			return cb_get_scaleY_I;
		}

		static int n_Get_scaleY_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_scaleY (index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads scaleY through its own method name and delegate cache, so it can be overridden
		/// apart from Get_scaleX.
		/// </summary>
		[global::Android.Runtime.Register ("get_scaleY", "(I)I", "GetGet_scaleY_IHandler")]
		public virtual unsafe int Get_scaleY (int index)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("get_scaleY.(I)I", this, __args);
			return __rm;
		}

		static Delegate? cb_resize_I;
#pragma warning disable 0169
		static Delegate GetResize_IHandler ()
		{
			if (cb_resize_I == null)
				cb_resize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Resize_I);
			return cb_resize_I;
		}

		/// <summary>
		/// Forwards newSize as received; zero or negative sizes are not filtered on the managed
		/// side.
		/// </summary>
		static void n_Resize_I (IntPtr jnienv, IntPtr native__this, int newSize)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Resize (newSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// The single int argument matches the (int) void descriptor, and the call is virtual, so a
		/// Java override of resize runs.
		/// </summary>
		[global::Android.Runtime.Register ("resize", "(I)V", "GetResize_IHandler")]
		public virtual unsafe void Resize (int newSize)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newSize);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resize.(I)V", this, __args);
		}

		static Delegate? cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ;
#pragma warning disable 0169
		static Delegate GetSet_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZHandler ()
		{
			if (cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ == null)
				cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_Set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ);
			return cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ;
		}

		/// <summary>
		/// Java-to-managed path for set. The Item reference is looked up without taking ownership,
		/// and the null-forgiving operator lets a missing peer reach Set as null.
		/// </summary>
		static void n_Set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_i, int index, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var i = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult.Item> (native_i, JniHandleOwnership.DoNotTransfer);
			__this.Set (i!, index, copyNow);
		}
#pragma warning restore 0169

		/// <summary>
		/// Writes a whole Item at index. copyNow is passed as the JNI boolean argument, named by Z
		/// in the descriptor, for the Java method to act on.
		/// </summary>
		[global::Android.Runtime.Register ("set", "(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item;IZ)V", "GetSet_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceResult_Item_IZHandler")]
		public virtual unsafe void Set (global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult.Item i, int index, bool copyNow)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Item becomes a null JNI reference rather than an exception, because the
				// cast and ?. handle null before Handle is read.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) i)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item;IZ)V", this, __args);
			} finally {
				// Only i needs keeping alive, because index and copyNow are plain values copied
				// into the argument array.
				global::System.GC.KeepAlive (i);
			}
		}

		static Delegate? cb_set_scaleX_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_scaleX_IIZHandler ()
		{
			if (cb_set_scaleX_IIZ == null)
				cb_set_scaleX_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_scaleX_IIZ);
			return cb_set_scaleX_IIZ;
		}

		static void n_Set_scaleX_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_scaleX (index, v, copyNow);
		}
#pragma warning restore 0169

		/// <summary>
		/// Writes only scaleX at index with value v. The order index, v, copyNow must follow the
		/// (int, int, boolean) descriptor; swapping index and v would still compile and would write
		/// to the wrong entry.
		/// </summary>
		[global::Android.Runtime.Register ("set_scaleX", "(IIZ)V", "GetSet_scaleX_IIZHandler")]
		public virtual unsafe void Set_scaleX (int index, int v, bool copyNow)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("set_scaleX.(IIZ)V", this, __args);
		}

		static Delegate? cb_set_scaleY_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_scaleY_IIZHandler ()
		{
			if (cb_set_scaleY_IIZ == null)
				cb_set_scaleY_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_scaleY_IIZ);
			return cb_set_scaleY_IIZ;
		}

		static void n_Set_scaleY_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_scaleY (index, v, copyNow);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same as Set_scaleX but for scaleY. It has its own delegate cache and handler, so each
		/// setter can be overridden on its own.
		/// </summary>
		[global::Android.Runtime.Register ("set_scaleY", "(IIZ)V", "GetSet_scaleY_IIZHandler")]
		public virtual unsafe void Set_scaleY (int index, int v, bool copyNow)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("set_scaleY.(IIZ)V", this, __args);
		}

		/// <java-name>
		/// com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item
		/// </java-name>
		[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item", DoNotGenerateAcw=true)]
		public class Item : global::Java.Lang.Object {
			/// <summary>
			/// Item's class handle comes from its own member table, not the outer one, because the
			/// Java Item is a separate nested class named with the $ separator.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Item has no public constructor, so managed instances come only from wrapping
			/// references Java returns, as Get does.
			/// </summary>
			protected Item (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Item declares no methods, so this table only identifies its Java class for peer
			/// lookup and wrapping.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceResult$Item", typeof (Item));
		}
	}
}

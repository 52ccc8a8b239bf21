/*
 * Wraps a Java RenderScript field class so managed code can build, resize, read, write and copy
 * arrays of spline records held on the Java side. Each public method packs its arguments into a
 * stack array of JNI values and calls the Java method named by a fixed name-and-signature string
 * through the shared _members table. It then turns the result into a managed array, a short or a
 * wrapper object. Each overridable method also has a lazily cached delegate and an n_ callback, so
 * that when Java calls that method on an instance of a managed subclass, the call reaches the
 * managed override. Float arrays cross the boundary as copies in both directions, and the set
 * methods copy contents back afterwards so both sides hold the same values.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Norvonia.Nativetools.Camera
{
	/// <java-name>
	/// com/norvonia/nativetools/camera/ScriptField_Spline
	/// </java-name>
	[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptField_Spline", DoNotGenerateAcw=true)]
	public class ScriptField_Spline : global::Android.Renderscripts.Script.FieldBase {

		/// <summary>
		/// Raw handle of the Java class, taken from the peer members table, so it names the same
		/// class that every method id below is resolved against.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime compares this class handle with an instance's own class to decide whether a
		/// call can go straight to the Java method or must dispatch virtually to a subclass
		/// override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; an instance whose runtime type differs from this
		/// type is treated as a subclass, which makes calls dispatch virtually.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ScriptField_Spline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Landroid/renderscript/RenderScript;I)V", "")]
		public unsafe ScriptField_Spline (global::Android.Renderscripts.RenderScript rs, int count)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java itself created the object and is activating a
			// managed subclass peer; creating a second Java instance here would orphan the first,
			// so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JNI argument slots matching the signature (RenderScript, int); a null rs is
				// passed as a zero handle rather than throwing here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				// GetType() rather than the fixed type is passed so that a managed subclass gets
				// an instance of its own Java wrapper class instead of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;I)V", this.GetType (), __args);
				// The new local reference is handed to this wrapper, which turns it into the
				// handle it keeps; after this line the caller must not release it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments; it must come after SetHandle
				// because it acts on the handle just stored.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;I)V", this, __args);
			} finally {
				// Keeps the managed rs wrapper reachable until the JNI call returns, since only
				// its raw handle was copied into the argument array and a collected wrapper could
				// release that reference mid-call.
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Landroid/renderscript/RenderScript;II)V", "")]
		public unsafe ScriptField_Spline (global::Android.Renderscripts.RenderScript rs, int count, int usages)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				// Identical to the two-argument constructor except for this third int; for example
				// (rs, 8, u) fills slots 0, 1 and 2 with the rs handle, 8 and u in that order.
				__args [2] = new JniArgumentValue (usages);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;II)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

#pragma warning disable 0169
		static Delegate cb_copyAll;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute below; the runtime calls it when registering natives for
		/// a managed subclass, and the delegate is built once and reused after that.
		/// </summary>
		static Delegate GetCopyAllHandler ()
		{
			if (cb_copyAll == null)
				cb_copyAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CopyAll);
			return cb_copyAll;
		}

		/// <summary>
		/// Entry point when Java invokes copyAll on a managed subclass: it finds the existing
		/// managed peer for the Java reference without taking ownership, then calls the managed
		/// method, which may be overridden.
		/// </summary>
		static void n_CopyAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CopyAll ();
		}

		/// <summary>
		/// The method id string "copyAll.()V" means no parameters and a void result, so the
		/// argument pointer is null; virtual invocation lets a Java subclass override run.
		/// </summary>
		[Register ("copyAll", "()V", "GetCopyAllHandler")]
		public virtual unsafe void CopyAll ()
		{
			const string __id = "copyAll.()V";

			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <java-name>
		/// create1D
		/// </java-name>
		[Register ("create1D", "(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline Create1D (global::Android.Renderscripts.RenderScript rs, int dimX)
		{
			// A static factory, so no instance is needed; the Java object it returns is wrapped by
			// GetObject, which takes over the returned local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
					// The id encodes the Java signature: a RenderScript and an int in, a
					// ScriptField_Spline out, so the two argument slots must stay in exactly this
					// order.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// create1D
		/// </java-name>
		[Register ("create1D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline Create1D (global::Android.Renderscripts.RenderScript rs, int dimX, int usages)
		{
			// Same as the two-argument Create1D with a usages int appended as the third JNI
			// argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (usages);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// create2D
		/// </java-name>
		[Register ("create2D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline Create2D (global::Android.Renderscripts.RenderScript rs, int dimX, int dimY)
		{
			// dimX goes in slot 1 and dimY in slot 2 to match (RenderScript, int, int); for a 4 by
			// 3 layout Create2D(rs, 4, 3) passes 4 then 3, and swapping them would transpose the
			// shape.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// create2D
		/// </java-name>
		[Register ("create2D", "(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline Create2D (global::Android.Renderscripts.RenderScript rs, int dimX, int dimY, int usages)
		{
			// Four slots for rs, dimX, dimY and usages, in the order of the signature
			// (RenderScript, int, int, int).
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
				__args [3] = new JniArgumentValue (usages);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// createCustom
		/// </java-name>
		[Register ("createCustom", "(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline CreateCustom (global::Android.Renderscripts.RenderScript rs, global::Android.Renderscripts.Type.Builder tb, int usages)
		{
			// Builds the array from a caller-supplied Type.Builder instead of fixed dimensions;
			// both rs and tb are raw handles in the argument array, so both are kept alive in the
			// finally block.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue ((tb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tb).Handle);
				__args [2] = new JniArgumentValue (usages);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("createCustom.(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_Spline;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
				global::System.GC.KeepAlive (tb);
			}
		}

		/// <java-name>
		/// createElement
		/// </java-name>
		[Register ("createElement", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", "")]
		public static unsafe global::Android.Renderscripts.Element CreateElement (global::Android.Renderscripts.RenderScript rs)
		{
			// Returns the Java Element describing one spline record; the returned local reference
			// is handed to the new managed wrapper.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("createElement.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", __args);
					return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Element> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

		/// <java-name>
		/// createTypeBuilder
		/// </java-name>
		[Register ("createTypeBuilder", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", "")]
		public static unsafe global::Android.Renderscripts.Type.Builder CreateTypeBuilder (global::Android.Renderscripts.RenderScript rs)
		{
			// Returns a Type.Builder prepared by the Java side, which a caller can adjust and then
			// pass to CreateCustom.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("createTypeBuilder.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", __args);
					return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Type.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (rs);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// One lazily built delegate per overridable method; each suffix repeats that method's JNI
		/// parameter codes, so two overloads of one name get separate fields.
		/// </summary>
		static Delegate cb_get_I;
		static Delegate cb_get_as_I;
		static Delegate cb_get_bs_I;
		static Delegate cb_get_tag_I;
		static Delegate cb_get_xs_I;
		static Delegate cb_get_ys_I;
		static Delegate cb_resize_I;
		static Delegate cb_set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ;
		static Delegate cb_set_as_IarrayFZ;
		static Delegate cb_set_bs_IarrayFZ;
		static Delegate cb_set_tag_ISZ;
		static Delegate cb_set_xs_IarrayFZ;
		static Delegate cb_set_ys_IarrayFZ;
#pragma warning restore 0169

		/// <summary>
		/// Reads record index as a Java Item object; the third Register argument names the handler
		/// used when a managed subclass overrides this method.
		/// </summary>
		[Register ("get", "(I)Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;", "GetGet_IHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item Get (int index)
		{
			const string __id = "get.(I)Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference and takes ownership of it, so no separate
				// release is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Casts to a delegate shape of (env, this, int) returning an object reference, matching
		/// n_Get_I.
		/// </summary>
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Called from Java on a managed subclass; the managed result is turned into a new local
		/// JNI reference, which is what Java expects back from a native method.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
		/// <summary>
		/// Fetches the float[] for record index; the id "get_as.(I)[F" reads as an int in and a
		/// float array out.
		/// </summary>
		[Register ("get_as", "(I)[F", "GetGet_as_IHandler")]
		public virtual unsafe float[] Get_as (int index)
		{
			const string __id = "get_as.(I)[F";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array into a new managed float[] and releases the local
				// reference, so later changes to the result do not reach the Java record.
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		static Delegate GetGet_as_IHandler ()
		{
			if (cb_get_as_I == null)
				cb_get_as_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_as_I);
			return cb_get_as_I;
		}

		/// <summary>
		/// Reverse direction: the managed override's float[] is copied into a new Java array that
		/// becomes the value returned to the Java caller.
		/// </summary>
		static IntPtr n_Get_as_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Get_as (index));
		}
		/// <summary>
		/// Same shape as Get_as, but for the bs array of the record at index.
		/// </summary>
		[Register ("get_bs", "(I)[F", "GetGet_bs_IHandler")]
		public virtual unsafe float[] Get_bs (int index)
		{
			const string __id = "get_bs.(I)[F";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		static Delegate GetGet_bs_IHandler ()
		{
			if (cb_get_bs_I == null)
				cb_get_bs_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_bs_I);
			return cb_get_bs_I;
		}

		static IntPtr n_Get_bs_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Get_bs (index));
		}
		/// <summary>
		/// The tag is a Java short; the result comes back through the 16-bit primitive call and
		/// needs no conversion or reference handling.
		/// </summary>
		[Register ("get_tag", "(I)S", "GetGet_tag_IHandler")]
		public virtual unsafe short Get_tag (int index)
		{
			const string __id = "get_tag.(I)S";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate GetGet_tag_IHandler ()
		{
			if (cb_get_tag_I == null)
				cb_get_tag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_S) n_Get_tag_I);
			return cb_get_tag_I;
		}

		/// <summary>
		/// Returns the override's short straight to Java, since primitives cross JNI by value.
		/// </summary>
		static short n_Get_tag_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_tag (index);
		}
		/// <summary>
		/// Same shape as Get_as, but for the xs array of the record at index.
		/// </summary>
		[Register ("get_xs", "(I)[F", "GetGet_xs_IHandler")]
		public virtual unsafe float[] Get_xs (int index)
		{
			const string __id = "get_xs.(I)[F";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		static Delegate GetGet_xs_IHandler ()
		{
			if (cb_get_xs_I == null)
				cb_get_xs_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_xs_I);
			return cb_get_xs_I;
		}

		static IntPtr n_Get_xs_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Get_xs (index));
		}
		/// <summary>
		/// Same shape as Get_as, but for the ys array of the record at index.
		/// </summary>
		[Register ("get_ys", "(I)[F", "GetGet_ys_IHandler")]
		public virtual unsafe float[] Get_ys (int index)
		{
			const string __id = "get_ys.(I)[F";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		static Delegate GetGet_ys_IHandler ()
		{
			if (cb_get_ys_I == null)
				cb_get_ys_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_ys_I);
			return cb_get_ys_I;
		}

		static IntPtr n_Get_ys_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Get_ys (index));
		}
		/// <summary>
		/// Asks the Java object to change its record count to newSize; this wrapper sends the int
		/// as is and does no range check of its own.
		/// </summary>
		[Register ("resize", "(I)V", "GetResize_IHandler")]
		public virtual unsafe void Resize (int newSize)
		{
			const string __id = "resize.(I)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (newSize);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetResize_IHandler ()
		{
			if (cb_resize_I == null)
				cb_resize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Resize_I);
			return cb_resize_I;
		}

		/// <summary>
		/// Java-to-managed entry for resize on a managed subclass; the peer is looked up without
		/// taking ownership of the reference Java passed in.
		/// </summary>
		static void n_Resize_I (IntPtr jnienv, IntPtr native__this, int newSize)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resize (newSize);
		}
		/// <summary>
		/// Writes a whole Item at index; copyNow is passed through to the Java method unchanged.
		/// </summary>
		[Register ("set", "(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;IZ)V", "GetSet_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZHandler")]
		public virtual unsafe void Set (global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item i, int index, bool copyNow)
		{
			const string __id = "set.(Lcom/norvonia/nativetools/camera/ScriptField_Spline$Item;IZ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Item goes across as a zero handle, so what null means is decided entirely
				// by the Java method.
				__args [0] = new JniArgumentValue ((i == null) ? IntPtr.Zero : ((global::Java.Lang.Object) i).Handle);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Item wrapper alive until the call returns, because only its raw handle
				// sits in the argument array.
				global::System.GC.KeepAlive (i);
			}
		}

		static Delegate GetSet_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZHandler ()
		{
			if (cb_set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ == null)
				cb_set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_Set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ);
			return cb_set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ;
		}

		/// <summary>
		/// Both the this reference and the Item reference belong to the Java caller, so both are
		/// wrapped with DoNotTransfer and never released here.
		/// </summary>
		static void n_Set_Lcom_norvonia_nativetools_camera_ScriptField_Spline_Item_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_i, int index, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item i = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline.Item> (native_i, JniHandleOwnership.DoNotTransfer);
			__this.Set (i, index, copyNow);
		}
		/// <summary>
		/// Sets the as array of record index from v, for example Set_as(2, new float[] {1f, 2f},
		/// true) sends index 2, a two-element Java copy of v, and true.
		/// </summary>
		[Register ("set_as", "(I[FZ)V", "GetSet_as_IarrayFZHandler")]
		public virtual unsafe void Set_as (int index, float[] v, bool copyNow)
		{
			const string __id = "set_as.(I[FZ)V";
			// The managed array is copied into a fresh Java array before the call, so the Java
			// method works on that copy and not on v itself.
			IntPtr native_v = JNIEnv.NewArray (v);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_v);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call the Java copy is written back into v, so any changes the Java
				// side made show up in the caller's array; the local reference is then deleted.
				// Both steps are skipped when v is null.
				if (v != null) {
					JNIEnv.CopyArray (native_v, v);
					JNIEnv.DeleteLocalRef (native_v);
				}
				// Keeps v reachable through the copy-back so the array being filled cannot be
				// collected first.
				global::System.GC.KeepAlive (v);
			}
		}

		static Delegate GetSet_as_IarrayFZHandler ()
		{
			if (cb_set_as_IarrayFZ == null)
				cb_set_as_IarrayFZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZ_V) n_Set_as_IarrayFZ);
			return cb_set_as_IarrayFZ;
		}

		/// <summary>
		/// Java-to-managed entry for a managed override: the Java array is copied into a managed
		/// float[] without taking the reference, which still belongs to Java.
		/// </summary>
		static void n_Set_as_IarrayFZ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_v, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] v = (float[]) JNIEnv.GetArray (native_v, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set_as (index, v, copyNow);
			// Writes any changes the override made back into the caller's Java array, mirroring
			// the copy-back in Set_as.
			if (v != null)
				JNIEnv.CopyArray (v, native_v);
		}
		/// <summary>
		/// Same marshalling as Set_as, applied to the bs array of record index.
		/// </summary>
		[Register ("set_bs", "(I[FZ)V", "GetSet_bs_IarrayFZHandler")]
		public virtual unsafe void Set_bs (int index, float[] v, bool copyNow)
		{
			const string __id = "set_bs.(I[FZ)V";
			IntPtr native_v = JNIEnv.NewArray (v);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_v);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (v != null) {
					JNIEnv.CopyArray (native_v, v);
					JNIEnv.DeleteLocalRef (native_v);
				}
				global::System.GC.KeepAlive (v);
			}
		}

		static Delegate GetSet_bs_IarrayFZHandler ()
		{
			if (cb_set_bs_IarrayFZ == null)
				cb_set_bs_IarrayFZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZ_V) n_Set_bs_IarrayFZ);
			return cb_set_bs_IarrayFZ;
		}

		static void n_Set_bs_IarrayFZ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_v, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] v = (float[]) JNIEnv.GetArray (native_v, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set_bs (index, v, copyNow);
			if (v != null)
				JNIEnv.CopyArray (v, native_v);
		}
		/// <summary>
		/// The tag is a short and copyNow a bool; both travel by value, so there is nothing to copy
		/// back or release afterwards.
		/// </summary>
		[Register ("set_tag", "(ISZ)V", "GetSet_tag_ISZHandler")]
		public virtual unsafe void Set_tag (int index, short v, bool copyNow)
		{
			const string __id = "set_tag.(ISZ)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (v);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSet_tag_ISZHandler ()
		{
			if (cb_set_tag_ISZ == null)
				cb_set_tag_ISZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPISZ_V) n_Set_tag_ISZ);
			return cb_set_tag_ISZ;
		}

		/// <summary>
		/// Primitive arguments arrive as is; only the this reference needs converting back to its
		/// managed peer.
		/// </summary>
		static void n_Set_tag_ISZ (IntPtr jnienv, IntPtr native__this, int index, short v, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_tag (index, v, copyNow);
		}
		/// <summary>
		/// Same marshalling as Set_as, applied to the xs array of record index.
		/// </summary>
		[Register ("set_xs", "(I[FZ)V", "GetSet_xs_IarrayFZHandler")]
		public virtual unsafe void Set_xs (int index, float[] v, bool copyNow)
		{
			const string __id = "set_xs.(I[FZ)V";
			IntPtr native_v = JNIEnv.NewArray (v);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_v);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (v != null) {
					JNIEnv.CopyArray (native_v, v);
					JNIEnv.DeleteLocalRef (native_v);
				}
				global::System.GC.KeepAlive (v);
			}
		}

		static Delegate GetSet_xs_IarrayFZHandler ()
		{
			if (cb_set_xs_IarrayFZ == null)
				cb_set_xs_IarrayFZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZ_V) n_Set_xs_IarrayFZ);
			return cb_set_xs_IarrayFZ;
		}

		static void n_Set_xs_IarrayFZ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_v, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] v = (float[]) JNIEnv.GetArray (native_v, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set_xs (index, v, copyNow);
			if (v != null)
				JNIEnv.CopyArray (v, native_v);
		}
		/// <summary>
		/// Same marshalling as Set_as, applied to the ys array of record index.
		/// </summary>
		[Register ("set_ys", "(I[FZ)V", "GetSet_ys_IarrayFZHandler")]
		public virtual unsafe void Set_ys (int index, float[] v, bool copyNow)
		{
			const string __id = "set_ys.(I[FZ)V";
			IntPtr native_v = JNIEnv.NewArray (v);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_v);
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (v != null) {
					JNIEnv.CopyArray (native_v, v);
					JNIEnv.DeleteLocalRef (native_v);
				}
				global::System.GC.KeepAlive (v);
			}
		}

		static Delegate GetSet_ys_IarrayFZHandler ()
		{
			if (cb_set_ys_IarrayFZ == null)
				cb_set_ys_IarrayFZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZ_V) n_Set_ys_IarrayFZ);
			return cb_set_ys_IarrayFZ;
		}

		static void n_Set_ys_IarrayFZ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_v, bool copyNow)
		{
			global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline __this = global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_Spline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] v = (float[]) JNIEnv.GetArray (native_v, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set_ys (index, v, copyNow);
			if (v != null)
				JNIEnv.CopyArray (v, native_v);
		}

		/// <summary>
		/// Shared lookup table for this class: every method id string above is resolved against the
		/// Java class named here, so a mismatch with the Java class name would break every call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_Spline", typeof (ScriptField_Spline));
		/// <summary>
		/// Exposes the class's own table so base-class code resolves calls against
		/// ScriptField_Spline and not its parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Managed wrapper for the nested Java Item class; it exposes no fields of its own and is
		/// passed to Set and returned from Get as a whole.
		/// </summary>
		[global::Android.Runtime.Register ("com/norvonia/nativetools/camera/ScriptField_Spline$Item", DoNotGenerateAcw=true)]
		public class Item : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the nested Java class, taken from Item's own table and not from the outer
			/// class's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Class handle used to decide whether calls on an Item dispatch virtually to a
			/// subclass.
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
			/// The only constructor, used by GetObject to wrap Item references that Java returns;
			/// managed code cannot create an Item directly.
			/// </summary>
			protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Peer table for the nested class, keyed by its Java binary name, in which the dollar
			/// sign separates the outer class from the inner one.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_Spline$Item", typeof (Item));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}


		}
	}
}

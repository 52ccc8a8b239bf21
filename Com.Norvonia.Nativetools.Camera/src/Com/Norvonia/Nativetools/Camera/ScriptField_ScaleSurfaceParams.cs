/*
 * Exposes a Java RenderScript field class and its nested Item type to managed code through JNI. C#
 * callers can create a buffer of entries, resize it, and read or write each entry's width, height,
 * rotated-content width and height, and fuulScreen values. Every public member packs its arguments
 * into a stack-allocated JniArgumentValue array and calls the Java method of the same name through
 * the shared _members table. That table identifies each method by its name plus its JNI signature.
 * For each virtual method, a lazily built delegate and an n_ callback let Java calls reach a
 * managed override. Object arguments are held with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvonia.Nativetools.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']"
	[Register ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams", DoNotGenerateAcw=true)]
	public class ScriptField_ScaleSurfaceParams : global::Android.Renderscripts.Script.FieldBase {
		/// <summary>
		/// JNI class reference for the Java type, taken from _members, so anything needing the raw
		/// class handle gets the same class that every call in this file goes to.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and editor; the Java.Lang.Object base reads this class handle
		/// and ThresholdType below as the Java class and managed type this binding stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Must stay paired with ThresholdClass: both come from _members, so the managed type
		/// reported here matches the JNI class name given to XAPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one. The runtime uses it when a
		/// handle comes back from Java, as with the results of Create1D or Create2D, and transfer
		/// says whether this wrapper takes over the JNI reference.
		/// </summary>
		protected ScriptField_ScaleSurfaceParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/constructor[@name='ScriptField_ScaleSurfaceParams' and count(parameter)=2 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Landroid/renderscript/RenderScript;I)V", "")]
		public unsafe ScriptField_ScaleSurfaceParams (global::Android.Renderscripts.RenderScript? rs, int count)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call is given IntPtr.Zero, so a non-zero Handle here means the Java object
			// was already created and bound to this wrapper, and the constructor builds nothing
			// more.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally exists only so that rs is kept alive even if creation throws.
			try {
				// Two JNI slots on the stack, in the order of the signature (RenderScript, int),
				// so no heap array is made per construction.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null rs is sent as a JNI null (IntPtr.Zero) rather than throwing here; the
				// Java constructor decides what null means.
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				// Allocates the Java object for the runtime type of this, so a managed subclass is
				// created with its own type rather than the base class; the Java constructor has
				// not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;I)V", ((object) this).GetType (), __args);
				// Binds the new local reference to this wrapper before FinishCreateInstance runs
				// the constructor on it; TransferLocalRef lets the wrapper take over that local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature string and arguments as
				// StartCreateInstance; the two strings must match.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;I)V", this, __args);
			} finally {
				// Keeps the managed rs wrapper reachable until the Java call has returned, so its
				// handle, already copied into __args, stays valid while Java uses it.
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/constructor[@name='ScriptField_ScaleSurfaceParams' and count(parameter)=3 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/renderscript/RenderScript;II)V", "")]
		public unsafe ScriptField_ScaleSurfaceParams (global::Android.Renderscripts.RenderScript? rs, int count, int usages)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor: an already-bound handle means there
			// is nothing to create.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots for (RenderScript, int, int). For example, count 4 and usages 1 are
				// packed as [rs handle, 4, 1].
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (count);
				// usages is passed as a plain int; its meaning is set by the Java constructor, not
				// checked here.
				__args [2] = new JniArgumentValue (usages);
				// The (II) signature selects the three-argument Java constructor; the two-argument
				// string would pick the other overload and ignore usages.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/renderscript/RenderScript;II)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/renderscript/RenderScript;II)V", this, __args);
			} finally {
				// rs is the only object argument, so it is the only one kept alive.
				GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into CopyAll; it stays null until GetCopyAllHandler first
		/// runs and is reused after that.
		/// </summary>
		static Delegate? cb_copyAll;
#pragma warning disable 0169
		/// <summary>
		/// Named in CopyAll's Register attribute, so the runtime looks it up when a managed
		/// subclass overrides CopyAll. The null check and assignment are not locked, so concurrent
		/// first calls may each build a delegate; any of them routes to the same n_CopyAll.
		/// </summary>
		static Delegate GetCopyAllHandler ()
		{
			if (cb_copyAll == null)
				cb_copyAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CopyAll);
			return cb_copyAll;
		}

		/// <summary>
		/// Entry point that Java calls. It resolves the managed peer of native__this with
		/// DoNotTransfer, because that reference belongs to the JNI caller, then calls the virtual
		/// CopyAll so any override runs.
		/// </summary>
		static void n_CopyAll (IntPtr jnienv, IntPtr native__this)
		{
			// The null-forgiving operator assumes a managed peer exists for the calling Java
			// object.
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CopyAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='copyAll' and count(parameter)=0]"
		[Register ("copyAll", "()V", "GetCopyAllHandler")]
		public virtual unsafe void CopyAll ()
		{
			// Passes null as the argument pointer because copyAll takes no arguments (signature
			// ()V). The call is virtual, so a Java subclass's override is used.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("copyAll.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='create1D' and count(parameter)=2 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int']]"
		[Register ("create1D", "(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? Create1D (global::Android.Renderscripts.RenderScript? rs, int dimX)
		{
			// rs is kept alive in finally until the static call returns, whether or not it throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				// A static call. The id is the Java method name, a dot, then its JNI signature,
				// and it must match the Java declaration exactly or the method lookup fails.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", __args);
				// Wraps the returned local reference as this class, reusing a registered managed
				// peer if there is one; TransferLocalRef gives the runtime the job of releasing
				// the local reference. The nullable return allows for a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='create1D' and count(parameter)=3 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("create1D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? Create1D (global::Android.Renderscripts.RenderScript? rs, int dimX, int usages)
		{
			try {
				// For dimX 8 and usages 1 the array is [rs handle, 8, 1], in the order of
				// (RenderScript, int, int).
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (usages);
				// Shares its name with the two-argument Create1D; only the signature string tells
				// the Java overloads apart.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("create1D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='create2D' and count(parameter)=3 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("create2D", "(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? Create2D (global::Android.Renderscripts.RenderScript? rs, int dimX, int dimY)
		{
			try {
				// Three slots for (RenderScript, int, int): the context, then the two dimensions.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// dimX goes before dimY, following the parameter order in the signature; the
				// arguments reach Java by position.
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
				var __ret = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;II)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", __args);
				// Result handling is the same as in Create1D: a wrapped local reference, or null.
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='create2D' and count(parameter)=4 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("create2D", "(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? Create2D (global::Android.Renderscripts.RenderScript? rs, int dimX, int dimY, int usages)
		{
			try {
				// For 640, 480 and usages 1 the array is [rs handle, 640, 480, 1], matching the
				// signature (RenderScript, int, int, int).
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				__args [1] = new JniArgumentValue (dimX);
				__args [2] = new JniArgumentValue (dimY);
				__args [3] = new JniArgumentValue (usages);
				// The (III) signature separates this overload from the three-argument Create2D.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("create2D.(Landroid/renderscript/RenderScript;III)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='createCustom' and count(parameter)=3 and parameter[1][@type='android.renderscript.RenderScript'] and parameter[2][@type='android.renderscript.Type.Builder'] and parameter[3][@type='int']]"
		[Register ("createCustom", "(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", "")]
		public static unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams? CreateCustom (global::Android.Renderscripts.RenderScript? rs, global::Android.Renderscripts.Type.Builder tb, int usages)
		{
			// Both object arguments have their handles copied into __args, so both are kept alive
			// in finally.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// A null tb is sent as a JNI null, like rs, even though the parameter is not
				// declared nullable.
				__args [1] = new JniArgumentValue ((tb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tb).Handle);
				__args [2] = new JniArgumentValue (usages);
				// The signature writes the nested Type.Builder class as Type$Builder, because JNI
				// names nested classes with $.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("createCustom.(Landroid/renderscript/RenderScript;Landroid/renderscript/Type$Builder;I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
				// Without this, tb could be collected once its handle was copied, while Java still
				// reads that handle.
				GC.KeepAlive (tb);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='createElement' and count(parameter)=1 and parameter[1][@type='android.renderscript.RenderScript']]"
		[Register ("createElement", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", "")]
		public static unsafe global::Android.Renderscripts.Element? CreateElement (global::Android.Renderscripts.RenderScript? rs)
		{
			// Takes only the context; the returned Element describes entries of this field, as
			// defined by the Java method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// Returns an Android Element rather than this class, so the signature's return
				// part is Landroid/renderscript/Element;.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("createElement.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Element;", __args);
				// Wrapped as Android.Renderscripts.Element; TransferLocalRef hands over the local
				// reference as in the factories above.
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Element> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='createTypeBuilder' and count(parameter)=1 and parameter[1][@type='android.renderscript.RenderScript']]"
		[Register ("createTypeBuilder", "(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", "")]
		public static unsafe global::Android.Renderscripts.Type.Builder? CreateTypeBuilder (global::Android.Renderscripts.RenderScript? rs)
		{
			// A builder from here has the Java type that CreateCustom takes as tb, so the two can
			// be chained.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rs).Handle);
				// The return type Type$Builder again uses JNI's $ form for the nested class.
				var __ret = _members.StaticMethods.InvokeObjectMethod ("createTypeBuilder.(Landroid/renderscript/RenderScript;)Landroid/renderscript/Type$Builder;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Renderscripts.Type.Builder> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (rs);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to get when a managed subclass overrides Get; built at
		/// most once per successful check.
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
		/// Java expects an object reference back, so the managed Item is turned into a local JNI
		/// handle that the callback returns to its caller.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Get, so an override in a managed subclass decides what is
			// returned.
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item;", "GetGet_IHandler")]
		public virtual unsafe global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams.Item? Get (int index)
		{
			// The signature (I)L…$Item; takes an int index and returns the nested Item type.
			const string __id = "get.(I)Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// The index is not range-checked here; it reaches the Java get method unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the Java Item, or gives null; the only public way to obtain an Item from
			// managed code, since Item has no public constructor.
			return global::Java.Lang.Object.GetObject<global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_fuulScreen_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other handlers, for the boolean getter get_fuulScreen.
		/// </summary>
		static Delegate GetGet_fuulScreen_IHandler ()
		{
			if (cb_get_fuulScreen_I == null)
				cb_get_fuulScreen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Get_fuulScreen_I);
			return cb_get_fuulScreen_I;
		}

		/// <summary>
		/// Forwards the JNI index to the managed getter and returns its bool to Java.
		/// </summary>
		static bool n_Get_fuulScreen_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_fuulScreen (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get_fuulScreen' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get_fuulScreen", "(I)Z", "GetGet_fuulScreen_IHandler")]
		public virtual unsafe bool Get_fuulScreen (int index)
		{
			// (I)Z: one int index in, one JNI boolean out.
			const string __id = "get_fuulScreen.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// A primitive result needs no wrapping or reference cleanup, unlike Get.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_get_height_I;
#pragma warning disable 0169
		static Delegate GetGet_height_IHandler ()
		{
			if (cb_get_height_I == null)
				cb_get_height_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_height_I);
			return cb_get_height_I;
		}

		/// <summary>
		/// Callback for overrides of Get_height; the peer lookup matches the other callbacks.
		/// </summary>
		static int n_Get_height_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_height (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get_height' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get_height", "(I)I", "GetGet_height_IHandler")]
		public virtual unsafe int Get_height (int index)
		{
			// (I)I: an int index in, an int out.
			const string __id = "get_height.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// No range check is made here; index goes to Java as given.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_get_mRotatedContentHeight_I;
#pragma warning disable 0169
		static Delegate GetGet_mRotatedContentHeight_IHandler ()
		{
			if (cb_get_mRotatedContentHeight_I == null)
				cb_get_mRotatedContentHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_mRotatedContentHeight_I);
			return cb_get_mRotatedContentHeight_I;
		}

		/// <summary>
		/// Callback for overrides of Get_mRotatedContentHeight, reached only through the handler
		/// above.
		/// </summary>
		static int n_Get_mRotatedContentHeight_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_mRotatedContentHeight (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get_mRotatedContentHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get_mRotatedContentHeight", "(I)I", "GetGet_mRotatedContentHeight_IHandler")]
		public virtual unsafe int Get_mRotatedContentHeight (int index)
		{
			const string __id = "get_mRotatedContentHeight.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Reads the value that Set_mRotatedContentHeight writes at the same index.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_get_mRotatedContentWidth_I;
#pragma warning disable 0169
		static Delegate GetGet_mRotatedContentWidth_IHandler ()
		{
			if (cb_get_mRotatedContentWidth_I == null)
				cb_get_mRotatedContentWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_mRotatedContentWidth_I);
			return cb_get_mRotatedContentWidth_I;
		}

		/// <summary>
		/// Callback for overrides of Get_mRotatedContentWidth.
		/// </summary>
		static int n_Get_mRotatedContentWidth_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_mRotatedContentWidth (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get_mRotatedContentWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get_mRotatedContentWidth", "(I)I", "GetGet_mRotatedContentWidth_IHandler")]
		public virtual unsafe int Get_mRotatedContentWidth (int index)
		{
			const string __id = "get_mRotatedContentWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Reads the value that Set_mRotatedContentWidth writes at the same index.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_get_width_I;
#pragma warning disable 0169
		static Delegate GetGet_width_IHandler ()
		{
			if (cb_get_width_I == null)
				cb_get_width_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Get_width_I);
			return cb_get_width_I;
		}

		/// <summary>
		/// Callback for overrides of Get_width.
		/// </summary>
		static int n_Get_width_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_width (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='get_width' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get_width", "(I)I", "GetGet_width_IHandler")]
		public virtual unsafe int Get_width (int index)
		{
			const string __id = "get_width.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// Reads the value that Set_width writes at the same index.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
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
		/// newSize arrives from Java and is forwarded to the virtual Resize unchanged.
		/// </summary>
		static void n_Resize_I (IntPtr jnienv, IntPtr native__this, int newSize)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Resize (newSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='resize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("resize", "(I)V", "GetResize_IHandler")]
		public virtual unsafe void Resize (int newSize)
		{
			// (I)V: takes the new size and returns nothing.
			const string __id = "resize.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newSize);
			// Nothing here checks newSize, so zero or negative values reach Java as given.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the three-argument set callback; its long name spells out the Java
		/// parameter types.
		/// </summary>
		static Delegate? cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ;
#pragma warning disable 0169
		static Delegate GetSet_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZHandler ()
		{
			if (cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ == null)
				cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_Set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ);
			return cb_set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ;
		}

		/// <summary>
		/// Both this and the Item argument are resolved with DoNotTransfer, because JNI owns both
		/// references for the length of the callback.
		/// </summary>
		static void n_Set_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_i, int index, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator assumes Java passed a non-null Item.
			var i = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams.Item> (native_i, JniHandleOwnership.DoNotTransfer)!;
			__this.Set (i, index, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set' and count(parameter)=3 and parameter[1][@type='com.norvonia.nativetools.camera.ScriptField_ScaleSurfaceParams.Item'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("set", "(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item;IZ)V", "GetSet_Lcom_norvonia_nativetools_camera_ScriptField_ScaleSurfaceParams_Item_IZHandler")]
		public virtual unsafe void Set (global::Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams.Item? i, int index, bool copyNow)
		{
			// The signature takes an Item, an int index and a boolean copyNow, and returns
			// nothing.
			const string __id = "set.(Lcom/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item;IZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Item is sent as a JNI null; the Java set method decides what that does.
				__args [0] = new JniArgumentValue ((i == null) ? IntPtr.Zero : ((global::Java.Lang.Object) i).Handle);
				__args [1] = new JniArgumentValue (index);
				// copyNow is passed through as a JNI boolean; what it triggers is up to the Java
				// set method.
				__args [2] = new JniArgumentValue (copyNow);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps i alive while Java uses the handle copied from it.
				GC.KeepAlive (i);
			}
		}

		static Delegate? cb_set_fuulScreen_IZZ;
#pragma warning disable 0169
		static Delegate GetSet_fuulScreen_IZZHandler ()
		{
			if (cb_set_fuulScreen_IZZ == null)
				cb_set_fuulScreen_IZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZZ_V) n_Set_fuulScreen_IZZ);
			return cb_set_fuulScreen_IZZ;
		}

		/// <summary>
		/// Java passes index, value and copyNow in that order, and they are forwarded in the same
		/// order.
		/// </summary>
		static void n_Set_fuulScreen_IZZ (IntPtr jnienv, IntPtr native__this, int index, bool v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_fuulScreen (index, v, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set_fuulScreen' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("set_fuulScreen", "(IZZ)V", "GetSet_fuulScreen_IZZHandler")]
		public virtual unsafe void Set_fuulScreen (int index, bool v, bool copyNow)
		{
			// (IZZ)V: int index, boolean value, boolean copyNow, no result.
			const string __id = "set_fuulScreen.(IZZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			// For example, Set_fuulScreen(0, true, false) sends [0, true, false]; the two booleans
			// reach Java by position, so swapping v and copyNow changes their meaning.
			__args [2] = new JniArgumentValue (copyNow);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_set_height_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_height_IIZHandler ()
		{
			if (cb_set_height_IIZ == null)
				cb_set_height_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_height_IIZ);
			return cb_set_height_IIZ;
		}

		/// <summary>
		/// Same forwarding as the other setter callbacks, for the height field.
		/// </summary>
		static void n_Set_height_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_height (index, v, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set_height' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("set_height", "(IIZ)V", "GetSet_height_IIZHandler")]
		public virtual unsafe void Set_height (int index, int v, bool copyNow)
		{
			// (IIZ)V: int index, int value, boolean copyNow.
			const string __id = "set_height.(IIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			// Set_height(1, 480, true) sends [1, 480, true]; the value is passed unchecked, so
			// zero or negative heights reach Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_set_mRotatedContentHeight_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_mRotatedContentHeight_IIZHandler ()
		{
			if (cb_set_mRotatedContentHeight_IIZ == null)
				cb_set_mRotatedContentHeight_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_mRotatedContentHeight_IIZ);
			return cb_set_mRotatedContentHeight_IIZ;
		}

		/// <summary>
		/// Callback for overrides of Set_mRotatedContentHeight, keeping Java's argument order.
		/// </summary>
		static void n_Set_mRotatedContentHeight_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_mRotatedContentHeight (index, v, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set_mRotatedContentHeight' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("set_mRotatedContentHeight", "(IIZ)V", "GetSet_mRotatedContentHeight_IIZHandler")]
		public virtual unsafe void Set_mRotatedContentHeight (int index, int v, bool copyNow)
		{
			// Same (IIZ)V shape as the other int setters; only the method name in the id differs.
			const string __id = "set_mRotatedContentHeight.(IIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			// Pairs with Get_mRotatedContentHeight: a value written at an index is read back at
			// that index through the same Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_set_mRotatedContentWidth_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_mRotatedContentWidth_IIZHandler ()
		{
			if (cb_set_mRotatedContentWidth_IIZ == null)
				cb_set_mRotatedContentWidth_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_mRotatedContentWidth_IIZ);
			return cb_set_mRotatedContentWidth_IIZ;
		}

		/// <summary>
		/// Callback for overrides of Set_mRotatedContentWidth.
		/// </summary>
		static void n_Set_mRotatedContentWidth_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_mRotatedContentWidth (index, v, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set_mRotatedContentWidth' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("set_mRotatedContentWidth", "(IIZ)V", "GetSet_mRotatedContentWidth_IIZHandler")]
		public virtual unsafe void Set_mRotatedContentWidth (int index, int v, bool copyNow)
		{
			// Only the method name separates this id from the other int setters, so a typo in the
			// name would call a different Java method or fail lookup.
			const string __id = "set_mRotatedContentWidth.(IIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			// The width and height of rotated content are set through separate calls, each
			// carrying its own copyNow flag.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_set_width_IIZ;
#pragma warning disable 0169
		static Delegate GetSet_width_IIZHandler ()
		{
			if (cb_set_width_IIZ == null)
				cb_set_width_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Set_width_IIZ);
			return cb_set_width_IIZ;
		}

		/// <summary>
		/// Callback for overrides of Set_width.
		/// </summary>
		static void n_Set_width_IIZ (IntPtr jnienv, IntPtr native__this, int index, int v, bool copyNow)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Norvonia.Nativetools.Camera.ScriptField_ScaleSurfaceParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_width (index, v, copyNow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams']/method[@name='set_width' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("set_width", "(IIZ)V", "GetSet_width_IIZHandler")]
		public virtual unsafe void Set_width (int index, int v, bool copyNow)
		{
			// (IIZ)V, like the other int setters.
			const string __id = "set_width.(IIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (index);
			__args [1] = new JniArgumentValue (v);
			__args [2] = new JniArgumentValue (copyNow);
			// Set_width(2, 640, false) sends [2, 640, false] to set_width.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared by every call in the outer class. It binds the JNI class name to this managed
		/// type and resolves the name-plus-signature ids; as a static readonly field it is built
		/// before its first use.
		/// </summary>
		private static  readonly JniPeerMembers _members = new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams", typeof (ScriptField_ScaleSurfaceParams));

		/// <summary>
		/// Lets the Java.Lang.Object base reach this class's members; it must return the same
		/// _members that the calls above use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ScriptField_ScaleSurfaceParams.Item']"
		[Register ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item", DoNotGenerateAcw=true)]
		public class Item : global::Java.Lang.Object {
			/// <summary>
			/// JNI class reference for the nested Java class, from Item's own _members rather than
			/// the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Class handle for Item, from Item's member table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type registered for Item in its member table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, and it is protected, so managed code cannot create an Item
			/// directly; instances come from wrapping Java references, as in Get.
			/// </summary>
			protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Member table for the nested Java class, named with $ as JNI names nested classes; it is
		/// separate from the outer _members, which the outer class's calls use.
		/// </summary>
		private static  readonly JniPeerMembers _members = new XAPeerMembers ("com/norvonia/nativetools/camera/ScriptField_ScaleSurfaceParams$Item", typeof (Item));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Item's own table, so the base resolves members against the nested class.
				get { return _members; }
			}
		}
	}
}

/*
 * Exposes the Java library's build constants to managed code and wraps the Java class in a managed
 * peer. The constants are C# consts, so each calling assembly gets a copy of their values when it
 * compiles, and keeps the old values until it is rebuilt. The rest is peer plumbing: one shared
 * _members table supplies the class handle, the threshold properties and the constructor's JNI
 * calls, so Java.Lang.Object can reach the Java class through JNI.
 */
using System;
using Android.Runtime;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']"
	[Register ("com/norvonia/nativetools/camera/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const  string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const  bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const  string LibraryPackageName = (string) "com.norvonia.nativetools.camera";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const  int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const  string VersionName = (string) "1.0";
		/// <summary>
		/// Raw JNI handle of the Java BuildConfig class, read through _members. The new modifier
		/// hides the base class_ref, so code in this class gets this class's handle.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table that Java.Lang.Object uses for every field and method
		/// lookup on this instance. It must name the same Java class as the Register attribute, or
		/// the lookups fail at run time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares an instance's runtime type with ThresholdType and ThresholdClass
		/// to tell a plain BuildConfig from a managed subclass. Both values come from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, which is typeof(BuildConfig).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the new peer takes over
		/// the handle's reference. It is internal rather than protected because the class is sealed
		/// and cannot be subclassed.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side started the creation and the base
			// constructor bound it. In that case the Java object exists, and a second creation
			// would make an orphan object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// "()V" selects the no-argument Java constructor. Passing this.GetType() lets the
			// creation use the runtime type of this instance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// The handle has to be stored before FinishCreateInstance, so that the Java
			// constructor can find this managed peer. TransferLocalRef hands the local reference
			// to the peer to manage.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation of the Java object through the same constructor signature used to
			// start it.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Per-class JNI cache keyed by the Java class name. Every member of this class resolves
		/// its JNI IDs through it, and it is built once when the type initializer runs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/BuildConfig", typeof (BuildConfig));
	}
}

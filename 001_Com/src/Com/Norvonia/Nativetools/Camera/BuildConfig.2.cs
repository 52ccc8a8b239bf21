/*
 * Exposes the Java library's build constants and wraps the Java BuildConfig class in a managed
 * peer. The values are C# consts, so callers compile copies of them into their own assemblies and
 * do not read the Java fields at run time. A change to the library's values reaches callers only
 * when they are rebuilt. The remaining members route JNI access through one shared _members table,
 * which supplies the class handle, the threshold properties and the constructor's calls.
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
		/// JNI handle of the Java class, read through _members. The new modifier hides the base
		/// class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table that Java.Lang.Object uses for member lookups. It must name the
		/// same Java class as the Register attribute.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType by the base class to tell a plain instance from a managed
		/// subclass. The handle comes from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer sets who owns the reference. It is internal
		/// because the sealed class has no subclasses to call it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the base constructor bound a Java object whose
			// creation the Java side started. Creating another here would leave it unused.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Uses the no-argument constructor "()V" and the runtime type of this instance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// Must come before FinishCreateInstance so the Java constructor can find this peer.
			// TransferLocalRef lets the peer own the reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java object's construction with the same signature.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Per-class JNI cache keyed by the Java class name, built once when the type initializer
		/// runs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/BuildConfig", typeof (BuildConfig));
	}
}

/*
 * Lets managed code fetch the byte arrays that the Java class returns from its static getBitCode32
 * and getBitCode64 methods. Each call goes through the shared _members table, receives a Java
 * byte[] as a local reference and converts it to a managed byte[]. Neither method needs an
 * instance. The constructors and threshold properties still let Java.Lang.Object wrap an existing
 * Java object or create a new one.
 */
using System;
using Android.Runtime;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']"
	[Register ("com/norvonia/nativetools/camera/calcBitCode", DoNotGenerateAcw=true)]
	public class CalcBitCode : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java class, read through _members. The new modifier hides
		/// the base class's class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared member table that Java.Lang.Object uses for field and method lookups on this
		/// type. Both the static calls below and any instance calls go through it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares the runtime type with this class handle and ThresholdType to
		/// tell a CalcBitCode from a managed subclass.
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
		/// Wraps an existing Java object. It is protected so that managed subclasses can chain to
		/// it when the runtime wraps a Java instance.
		/// </summary>
		protected CalcBitCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/constructor[@name='calcBitCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CalcBitCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the base constructor bound a Java object that was
			// being created from the Java side. Creating another object here would leave one
			// unused.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object for the runtime type of this instance through the
			// no-argument constructor "()V".
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// Binding the handle before FinishCreateInstance lets the Java constructor find this
			// peer. With TransferLocalRef the peer takes over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/method[@name='getBitCode32' and count(parameter)=0]"
		[Register ("getBitCode32", "()[B", "")]
		public static unsafe byte[] GetBitCode32 () {
			// Calls the static Java method by name and JNI signature; "()[B" means no arguments
			// and a byte[] result. GetArray turns the returned local reference into a managed byte
			// array and, given TransferLocalRef, frees the reference. The cast is needed because
			// GetArray returns an untyped Array.
			return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getBitCode32.()[B", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/method[@name='getBitCode64' and count(parameter)=0]"
		[Register ("getBitCode64", "()[B", "")]
		public static unsafe byte[] GetBitCode64 () {
			// Same path as GetBitCode32, against the 64-bit method. Each call crosses JNI again,
			// so a caller that needs the bytes more than once can keep the returned array.
			return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getBitCode64.()[B", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// One JNI cache per class, keyed by the Java class name; both static methods resolve their
		/// method IDs here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/calcBitCode", typeof (CalcBitCode));
	}
}

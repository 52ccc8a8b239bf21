/*
 * Gives managed code the byte arrays returned by the Java class's static getBitCode32 and
 * getBitCode64 methods. Each call resolves the method through _members, receives a Java byte[] as
 * a local reference and converts it to a managed array. No instance is required for either method.
 * The constructors and threshold properties still let Java.Lang.Object wrap an existing Java
 * object or create a new one.
 */
using System;
using Android.Runtime;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']"
	[Register ("com/norvonia/nativetools/camera/calcBitCode", DoNotGenerateAcw=true)]
	public class CalcBitCode : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read through _members and hiding the base class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The member table used both by the static calls below and by any instance access.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the base class tell a CalcBitCode from a managed
		/// subclass.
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
		/// Protected so that managed subclasses can chain to it when the runtime wraps an existing
		/// Java object.
		/// </summary>
		protected CalcBitCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/constructor[@name='calcBitCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CalcBitCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means the Java object exists, so
			// nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object for this runtime type through the no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// The handle is set before FinishCreateInstance so that the Java constructor can find
			// this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/method[@name='getBitCode32' and count(parameter)=0]"
		[Register ("getBitCode32", "()[B", "")]
		public static unsafe byte[] GetBitCode32 () {
			// "()[B" selects the Java method that takes no arguments and returns byte[]. GetArray
			// turns the local reference into a managed byte array and, with TransferLocalRef,
			// releases the reference. The cast is needed because GetArray returns an untyped
			// Array.
			return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getBitCode32.()[B", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='calcBitCode']/method[@name='getBitCode64' and count(parameter)=0]"
		[Register ("getBitCode64", "()[B", "")]
		public static unsafe byte[] GetBitCode64 () {
			// Same path as GetBitCode32, against the 64-bit method. Each call crosses JNI again,
			// so a caller that reuses the bytes can keep the returned array.
			return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getBitCode64.()[B", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// One JNI cache per class, keyed by the Java class name; both static methods look up their
		/// method IDs here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/calcBitCode", typeof (CalcBitCode));
	}
}

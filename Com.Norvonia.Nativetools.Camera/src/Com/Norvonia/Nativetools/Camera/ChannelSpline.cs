/*
 * Wraps a Java object that holds one colour channel's spline: four float arrays (as, bs, xs, ys)
 * and a char tag. No state is kept on the managed side. Every getter reads the Java field over
 * JNI, and every setter builds a Java value and writes it into the field. The field names and JNI
 * types, "[F" for a float array and "C" for a char, must match the Java class exactly, or the
 * field lookup fails at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']"
	[Register ("com/norvonia/nativetools/camera/ChannelSpline", DoNotGenerateAcw=true)]
	public class ChannelSpline : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='as']"
		[Register ("as")]
		public IList<float> As {
			get {
				// Reads the float[] field as a local reference and wraps it as an IList<float>.
				// With TransferLocalRef the wrapper takes over that reference, so nothing is freed
				// here.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("as.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// This platform note is compile-time only, since the attribute class is conditional on
			// an undefined symbol; the setter runs on any device.
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Builds a Java float[] from the managed list, held by a new local reference.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					// Stores the array in the Java field. The field then keeps the array reachable
					// on its own, which is why the local reference can be released.
					_members.InstanceFields.SetValue ("as.[F", this, new JniObjectReference (native_value));
				} finally {
					// Releasing in finally means a throwing SetValue still frees the entry.
					// Otherwise repeated sets would fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='bs']"
		[Register ("bs")]
		public IList<float> Bs {
			get {
				// Same read path as As, against the bs field.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("bs.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// A new local Java array on each set, released in finally after the field holds
				// it.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("bs.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='tag']"
		[Register ("tag")]
		public char Tag {
			get {
				// A Java char and a C# char are both 16-bit UTF-16 units, so the value needs no
				// conversion and there is no reference to manage.
				return _members.InstanceFields.GetCharValue ("tag.C", this);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Primitive field write. Unlike the array setters, there is no local reference to
				// free afterwards.
				_members.InstanceFields.SetValue ("tag.C", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='xs']"
		[Register ("xs")]
		public IList<float> Xs {
			get {
				// Reads the xs float[] field and wraps it. Every get crosses JNI again, so a loop
				// should keep the returned list rather than reading the property on each pass.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("xs.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same conversion, store and release order as the As setter.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("xs.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='ys']"
		[Register ("ys")]
		public IList<float> Ys {
			get {
				// Same read path for ys.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("ys.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same conversion, store and release order as the As setter.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ys.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java ChannelSpline class, read through _members. It hides the base
		/// class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands Java.Lang.Object the shared table that every field access above uses to resolve
		/// its field ID.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification="Member type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2057:UnrecognizedReflectionPattern", Justification="Type is preserved by Type.GetType(string,bool) in JNIEnv.StartCreateInstance.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class tell a plain ChannelSpline from a
		/// managed subclass.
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
		/// Wraps an existing Java object, for example the one that a ChannelSplinePreset getter
		/// returns through GetObject.
		/// </summary>
		protected ChannelSpline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/constructor[@name='ChannelSpline' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ChannelSpline () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the base constructor bound a Java object that was
			// being created from the Java side. Returning keeps that object and avoids making a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object for this runtime type through the no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// The handle must be set before FinishCreateInstance so the Java constructor can find
			// this peer; TransferLocalRef hands the reference to the peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Per-class JNI cache keyed by the Java class name. All five field properties resolve
		/// their IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/ChannelSpline", typeof (ChannelSpline));
	}
}

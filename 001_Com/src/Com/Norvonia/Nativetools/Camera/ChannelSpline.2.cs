/*
 * Wraps a Java object that holds one colour channel's spline: four float arrays (as, bs, xs, ys)
 * and a char tag. No managed copy of the state is kept. Each getter reads the Java field over JNI,
 * and each setter writes a new Java value into the field. The field names and JNI types, "[F" for
 * a float array and "C" for a char, must match the Java class exactly, or the lookup fails at run
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Norvonia.Nativetools.Camera {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']"
	[Register ("com/norvonia/nativetools/camera/ChannelSpline", DoNotGenerateAcw=true)]
	public class ChannelSpline : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='as']"
		[Register ("as")]
		public IList<float> As {
			get {
				// Reads the float[] field as a local reference and wraps it as an IList<float>.
				// With TransferLocalRef the wrapper takes over the reference.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("as.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The platform mark is compile-time only, because the attribute class is conditional
			// on an undefined symbol.
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Builds a Java float[] from the list, held by a new local reference.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					// Once the field refers to the array, the field keeps it alive, so the local
					// reference is no longer needed.
					_members.InstanceFields.SetValue ("as.[F", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally so that a throwing SetValue cannot leave entries behind
					// in the small JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='bs']"
		[Register ("bs")]
		public IList<float> Bs {
			get {
				// Same read path as As, against bs.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("bs.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same build, store and release order as the As setter.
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
				// A Java char maps one-to-one onto a C# char, since both are 16-bit UTF-16 units,
				// so no conversion or reference handling is needed.
				return _members.InstanceFields.GetCharValue ("tag.C", this);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// A primitive write with no local reference to free.
				_members.InstanceFields.SetValue ("tag.C", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/field[@name='xs']"
		[Register ("xs")]
		public IList<float> Xs {
			get {
				// Reads xs afresh on every get, so a caller that loops should keep the returned
				// list rather than reading the property on each pass.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("xs.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same build, store and release order as the As setter.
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
				// Same read path, against ys.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("ys.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android26.0")]
			set {
				// Same build, store and release order as the As setter.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ys.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// JNI handle of the Java ChannelSpline class, read through _members.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The table that every field property above uses to resolve its field ID.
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
		/// Wraps an existing Java object, such as one returned by the spline getters of
		/// ChannelSplinePreset.
		/// </summary>
		protected ChannelSpline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvonia.nativetools.camera']/class[@name='ChannelSpline']/constructor[@name='ChannelSpline' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ChannelSpline () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already bound when the Java side started the creation, so no second
			// object is made.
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

		/// <summary>
		/// Per-class JNI cache keyed by the Java class name, shared by all field properties.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/norvonia/nativetools/camera/ChannelSpline", typeof (ChannelSpline));
	}
}

/*
 * Wraps a Java MlImage so C# code can read its width, height, rotation and contained image
 * properties, reach its internal container, and close it. Each member works in two directions. The
 * public virtual property or method calls the Java method by name and JNI signature through the
 * shared _members table. A static n_ method, paired with a handler that caches its delegate, lets
 * Java call back into a managed subclass that overrides the member. Object results come back as
 * local references that the returned wrappers take over. The nested Internal class wraps the
 * container returned by GetInternal and adds an Acquire call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Odml.Image
{
	/// <summary>
	///  MLImage is the image class between media APIs and MLKit Vision APIs.
	///  It exposes the size and rotation of an image, the properties of the
	///  images it contains and an internal container for the underlying image.
	/// </summary>
	[Register("com/google/android/odml/image/MlImage", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "<Pending>")]
	public class MlImage : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// Lookup table for the Java MlImage class. Every property, Close and GetInternal call
		/// below goes through it, and class_ref and the threshold overrides read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/odml/image/MlImage", typeof (MlImage));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI007:Method returns JNI reference that is not a return-type or array-element", Justification="That's how Java works")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both thresholds name this binding's own Java class and managed type. The runtime
		/// compares these with an instance's actual type when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java MlImage; transfer decides whether this
		/// wrapper owns the reference.
		/// </summary>
		protected MlImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Java-to-managed path for getContainedImageProperties. It finds the managed peer without
		/// taking over native__this, reads the possibly overridden property, and converts the list
		/// into a new local JNI handle for Java to receive.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static IntPtr n_GetContainedImageProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Xamarin.Google.Android.Odml.Image.ImageProperties>.ToLocalJniHandle (__this.ContainedImageProperties);
		}
		/// <summary>
		/// Cached callback delegate. The handler below creates it on the first request and returns
		/// the same one afterwards.
		/// </summary>
		static Delegate? cb_getContainedImageProperties;
		static Delegate GetGetContainedImagePropertiesHandler ()
		{
			if (cb_getContainedImageProperties == null)
				cb_getContainedImageProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContainedImageProperties);
			return cb_getContainedImageProperties;
		}

		/// <summary>
		///  Returns the properties of all images contained in this MlImage.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#getContainedImageProperties()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Xamarin.Google.Android.Odml.Image.ImageProperties> ContainedImageProperties {
			[Register ("getContainedImageProperties", "()Ljava/util/List;", "GetGetContainedImagePropertiesHandler")]
			get {
				// Method key made of the name plus JNI signature: no arguments, returning a
				// java.util.List.
				const string __id = "getContainedImageProperties.()Ljava/util/List;";
				// Virtual invocation: when this object is a managed subclass, the Java
				// implementation declared on MlImage is called rather than re-entering the C#
				// override. This avoids endless recursion when an override calls base.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// releases it, so this code does not delete __rm itself.
				return global::Android.Runtime.JavaList<global::Xamarin.Google.Android.Odml.Image.ImageProperties>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same callback pattern as above, but the int result passes straight back to Java with no
		/// handle conversion.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
		static Delegate? cb_getHeight;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Bound through JNINativeWrapper.CreateDelegate above.")]
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		///  Returns the height of the MlImage in pixel.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#getHeight()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				// Key for a no-argument method returning int. The same shape is used for Rotation
				// and Width below.
				const string __id = "getHeight.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Lets a managed subclass's Rotation override answer when Java asks for the rotation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static int n_GetRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rotation;
		}
		static Delegate? cb_getRotation;
		static Delegate GetGetRotationHandler ()
		{
			if (cb_getRotation == null)
				cb_getRotation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotation);
			return cb_getRotation;
		}

		/// <summary>
		///  Returns the clockwise rotation degree to which the MlImage should be
		///  applied to correct display.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#getRotation()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public virtual unsafe int Rotation {
			[Register ("getRotation", "()I", "GetGetRotationHandler")]
			get {
				const string __id = "getRotation.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
		static Delegate? cb_getWidth;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Bound through JNINativeWrapper.CreateDelegate above.")]
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		///  Returns the width of the MlImage in pixel.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#getWidth()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public virtual unsafe int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Java-to-managed path for close. It lets a managed subclass's Close override run when
		/// Java closes the object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
		static Delegate? cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		///  Closes the MlImage.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#close()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Close is also the Java.IO.ICloseable member, so code holding the image as ICloseable
			// reaches this same Java close call.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Converts the managed Internal result back into a new local JNI handle for Java, so the
		/// managed wrapper keeps its own reference. A null result becomes a zero handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static IntPtr n_GetInternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.MlImage __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.MlImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetInternal ());
		}
		static Delegate? cb_getInternal;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Bound through JNINativeWrapper.CreateDelegate above.")]
		static Delegate GetGetInternalHandler ()
		{
			if (cb_getInternal == null)
				cb_getInternal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInternal);
			return cb_getInternal;
		}

		/// <summary>
		///  Returns the internal container of the underlying image.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/MlImage#getInternal()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		[Register ("getInternal", "()Lcom/google/android/odml/image/MlImage$Internal;", "GetGetInternalHandler")]
		public virtual unsafe global::Xamarin.Google.Android.Odml.Image.MlImage.Internal GetInternal ()
		{
			// The $ in the signature marks Internal as a nested Java class of MlImage. The
			// signature must match exactly for the method lookup to succeed.
			const string __id = "getInternal.()Lcom/google/android/odml/image/MlImage$Internal;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject takes over the local reference and returns the managed Internal wrapper
			// for it, creating one through the internal constructor if none exists yet. A zero
			// handle yields null.
			return global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Odml.Image.MlImage.Internal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		///  Container for an MlImage's underlying image.
		///  </summary>
		[Register ("com/google/android/odml/image/MlImage$Internal", DoNotGenerateAcw=true)]
		public sealed class Internal : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for MlImage$Internal. Because the class is sealed, it defines
			/// no Java-to-managed callbacks.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/odml/image/MlImage$Internal", typeof (global::Xamarin.Google.Android.Odml.Image.MlImage.Internal));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI007:Method returns JNI reference that is not a return-type or array-element", Justification="That's how Java works")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only this assembly can construct Internal, so outside code gets instances through
			/// GetInternal.
			/// </summary>
			internal Internal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.odml.image']/class[@name='MlImage.Internal']/method[@name='acquire' and count(parameter)=0]"
			[Register ("acquire", "()V", "")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
			public unsafe void Acquire ()
			{
				// Register names no handler for acquire, so this call only runs from C# into Java,
				// never back into managed code.
				const string __id = "acquire.()V";
				// Abstract invocation calls the method on the Java object's own class directly,
				// passing no arguments.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			}
		}
	}
}

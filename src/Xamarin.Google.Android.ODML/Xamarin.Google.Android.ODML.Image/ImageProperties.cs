/*
 * Exposes a Java ImageProperties object to C# as an abstract class with two int getters, the
 * storage image format and the storage type. When a Java object is wrapped, ImagePropertiesInvoker
 * supplies the getters by asking the Java object for each value by method name and JNI signature.
 * Calls from Java into a managed subclass go the other way. The runtime fetches the handler named
 * in each Register attribute, which builds and caches a delegate, and that delegate finds the
 * managed peer and reads the overridden property. The static constructor fills the shared members
 * table, and the language runs it before any static member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.Android.Odml.Image
{
	/// <summary>
	///  Properties of an image.
	/// </summary>
	[Register("com/google/android/odml/image/ImageProperties", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "<Pending>")]
	public abstract class ImageProperties : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class and its methods. It is set once in the static
		/// constructor and read by class_ref and the peer overrides below.
		/// </summary>
		static readonly JniPeerMembers _members;

		///  <summary>
		///  The storage image format of the underlying image.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/ImageProperties#getImageFormat()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public abstract int ImageFormat {
			// The third argument names the static method that supplies the callback when a managed
			// subclass overrides this getter, so renaming either side breaks that link.
			[Register ("getImageFormat", "()I", "GetGetImageFormatHandler")]
			get;
		}

		///  <summary>
		///  The storage type of the underlying image.
		///  </summary>
		/// <jniDocs>See <see href="https://developers.google.com/android/reference/com/google/android/odml/image/ImageProperties#getStorageType()" /></jniDocs>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI011:Method overrides a Java virtual method throwing a checked exception", Justification="That's how Java works")]
		public abstract int StorageType {
			[Register ("getStorageType", "()I", "GetGetStorageTypeHandler")]
			get;
		}

		/// <summary>
		/// JNI handle of the Java class, taken from the shared members table.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
		/// over, and later releases, that reference.
		/// </summary>
		protected ImageProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java-to-managed delegate on the first request and returns the cached one on
		/// later requests.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Bound through JNINativeWrapper.CreateDelegate above.")]
		static Delegate GetGetImageFormatHandler ()
		{
			if (cb_getImageFormat == null)
				cb_getImageFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageFormat);
			return cb_getImageFormat;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves the managed object for native__this without
		/// taking ownership of the reference, then returns ImageFormat, which runs the managed
		/// subclass's override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static int n_GetImageFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.ImageProperties __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.ImageProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageFormat;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Bound through JNINativeWrapper.CreateDelegate above.")]
		static Delegate GetGetStorageTypeHandler ()
		{
			if (cb_getStorageType == null)
				cb_getStorageType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStorageType);
			return cb_getStorageType;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("JNI", "JNI003:Marshaling members that return a JNI Local Reference is not supported", Justification = "Postponed.")]
		static int n_GetStorageType (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.Android.Odml.Image.ImageProperties __this = global::Java.Lang.Object.GetObject<Xamarin.Google.Android.Odml.Image.ImageProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StorageType;
		}

		/// <summary>
		/// Delegate caches filled by the handler methods; each stays null until its handler is
		/// first asked for it.
		/// </summary>
		static Delegate? cb_getImageFormat;
		static Delegate? cb_getStorageType;

		/// <summary>
		/// Runs before first use of any static member, so _members is ready for the handlers and
		/// the peer overrides.
		/// </summary>
		static ImageProperties ()
		{
			_members = new XAPeerMembers ("com/google/android/odml/image/ImageProperties", typeof (ImageProperties));
		}
	}

	/// <summary>
	/// Concrete wrapper for Java objects that have no managed subclass; its getters call the Java
	/// implementation instead of staying abstract.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "<Pending>")]
	[Register ("com/google/android/odml/image/ImageProperties", DoNotGenerateAcw=true)]
	internal class ImagePropertiesInvoker : ImageProperties {
		public ImagePropertiesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.odml.image']/class[@name='ImageProperties']/method[@name='getImageFormat' and count(parameter)=0]"
		public override unsafe int ImageFormat {
			[Register ("getImageFormat", "()I", "GetGetImageFormatHandler")]
			get {
				// Lookup key made of the Java name plus JNI signature: no arguments and an int
				// result.
				const string __id = "getImageFormat.()I";
				// Abstract invocation dispatches on the Java object itself, so its own Java class
				// supplies the value. The null argument list means the call passes no parameters.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.odml.image']/class[@name='ImageProperties']/method[@name='getStorageType' and count(parameter)=0]"
		public override unsafe int StorageType {
			[Register ("getStorageType", "()I", "GetGetStorageTypeHandler")]
			get {
				const string __id = "getStorageType.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Hides the base table so lookups are tied to the invoker type while still naming the same
		/// Java class.
		/// </summary>
		private static new readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/odml/image/ImageProperties", typeof (ImagePropertiesInvoker));
	}
}

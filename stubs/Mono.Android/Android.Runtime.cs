// Stand-in for .NET for Android's Android.Runtime (assembly Mono.Android), which isn't served here:
// only what the binding, the example and the tests call. JNIEnv loads Debian's OpenJDK into this
// process and calls it through the JNI function table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Method)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name) => (Signature, Connector) = (signature, connector);
		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// This stub has no TransferGlobalRef member, which .NET for Android's JniHandleOwnership has.
	/// </summary>
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public class XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : JniPeerMembers (jniPeerTypeName, managedPeerType);

	public static class JNINativeWrapper
	{
		// Java never calls into C# here (nothing registers the marshal methods), so the delegate goes back as it is.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	// A jvalue: 8 bytes, the value in the low bytes (little-endian).
	public readonly struct JValue
	{
		/// <summary>
		/// Only int and IntPtr constructors exist here, while .NET for Android's JValue also takes
		/// bool, long, float, double, the other primitives and Java objects.
		/// </summary>
		readonly long value;
		public JValue (int value) => this.value = value;
		public JValue (IntPtr value) => this.value = value;
	}

	// Copies a java.util.List into a C# list, and back into a new java.util.ArrayList.
	public static class JavaList<T> where T : Java.Lang.Object
	{
		static readonly JniPeerMembers list = new XAPeerMembers ("java/util/List", typeof (IList<T>));

		/// <summary>
		/// Unlike .NET for Android, whose FromJniHandle gives a live IList over the Java list, this
		/// stub returns a C# List filled once, so later changes on either side are not seen by the
		/// other.
		/// </summary>
		public static unsafe IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = new Java.Lang.Object (handle, transfer);
			var items = new List<T> ();
			for (int i = 0, size = list.InstanceMethods.InvokeVirtualInt32Method ("size.()I", peer, null); i < size; i++) {
				var index = new JValue (i);
				var item = list.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Ljava/lang/Object;", peer, &index);
				items.Add (Java.Lang.Object.GetObject<T> (item.Handle, JniHandleOwnership.TransferLocalRef)!);
			}
			return items;
		}

		public static unsafe IntPtr ToLocalJniHandle (IList<T>? items)
		{
			if (items == null)
				return IntPtr.Zero;
			var arrayListClass = JNIEnv.FindClass ("java/util/ArrayList");
			var peer = new Java.Lang.Object (JNIEnv.NewObject (arrayListClass, JNIEnv.GetMethodID (arrayListClass, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
			var args = stackalloc JValue [2];
			for (int i = 0; i < items.Count; i++) {
				(args [0], args [1]) = (new JValue (i), new JValue (items [i].Handle));
				list.InstanceMethods.InvokeVirtualVoidMethod ("add.(ILjava/lang/Object;)V", peer, args);
			}
			return JNIEnv.ToLocalJniHandle (peer);
		}
	}

	public static unsafe class JNIEnv
	{
		static IntPtr vm, toString;
		[ThreadStatic] static IntPtr env;

		// This thread's JNIEnv: the JVM starts on first use, and every thread attaches to it.
		static IntPtr Env {
			get {
				if (env != IntPtr.Zero)
					return env;
				lock (typeof (JNIEnv))
					if (vm == IntPtr.Zero)
						Start ();
				IntPtr attached;
				((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [4]) (vm, &attached, IntPtr.Zero); // AttachCurrentThread
				return env = attached;
			}
		}

		// Loads libjvm.so from JAVA_HOME, else from the java on PATH, and creates the JVM with stubs/java's classes.
		static void Start ()
		{
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				var java = new FileInfo (Environment.GetEnvironmentVariable ("PATH")!.Split (':').Select (dir => Path.Combine (dir, "java")).First (File.Exists));
				home = Path.GetDirectoryName (Path.GetDirectoryName (java.ResolveLinkTarget (true)?.FullName ?? java.FullName));
			}
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, long*, int>) NativeLibrary.GetExport (NativeLibrary.Load (Path.Combine (home!, "lib", "server", "libjvm.so")), "JNI_CreateJavaVM");
			var classPath = typeof (JNIEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ().First (a => a.Key == "JavaClassPath").Value;
			string [] options = { "-Djava.class.path=" + classPath, "-Xrs", "-XX:-UsePerfData" };
			var strings = stackalloc IntPtr [2 * options.Length]; // JavaVMOption: optionString, extraInfo
			for (int i = 0; i < options.Length; i++)
				(strings [2 * i], strings [2 * i + 1]) = (Marshal.StringToCoTaskMemUTF8 (options [i]), IntPtr.Zero);
			var args = stackalloc long [] { 0x10008 | (long) options.Length << 32, (long) strings, 0 }; // JavaVMInitArgs: JNI 1.8, nOptions, options, ignoreUnrecognized
			IntPtr created, current;
			if (create (&created, &current, args) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed");
			vm = created;
			toString = GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;");
		}

		static IntPtr Function (int index) => (*(IntPtr**) Env) [index];

		static byte [] Utf8 (string value) => Encoding.UTF8.GetBytes (value + "\0");

		// Turns a pending Java exception into a Java.Lang.Throwable with the exception's text.
		static void Check ()
		{
			// Every pending exception comes out as a plain Java.Lang.Throwable whose message is
			// the Java toString text, class name first, while .NET for Android raises the matching
			// bound type, such as Java.Lang.IllegalStateException.
			var thrown = ((delegate* unmanaged<IntPtr, IntPtr>) Function (15)) (Env); // ExceptionOccurred
			if (thrown == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Function (17)) (Env); // ExceptionClear
			var text = Call (36, thrown, toString, null);
			var chars = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Function (169)) (Env, text, IntPtr.Zero); // GetStringUTFChars
			var message = Marshal.PtrToStringUTF8 (chars);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void>) Function (170)) (Env, text, chars); // ReleaseStringUTFChars
			throw new Java.Lang.Throwable (message);
		}

		// NewObjectA (30), CallObjectMethodA (36), CallStaticObjectMethodA (116)
		static IntPtr Call (int function, IntPtr target, IntPtr method, void* args)
		{
			var result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, IntPtr>) Function (function)) (Env, target, method, args);
			Check ();
			return result;
		}

		internal static IntPtr CallObject (IntPtr self, IntPtr method, void* args) => Call (36, self, method, args);

		internal static int CallInt (IntPtr self, IntPtr method, void* args)
		{
			var result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, int>) Function (51)) (Env, self, method, args); // CallIntMethodA
			Check ();
			return result;
		}

		internal static void CallVoid (IntPtr self, IntPtr method, void* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, void>) Function (63)) (Env, self, method, args); // CallVoidMethodA
			Check ();
		}

		// GetMethodID (33), GetStaticMethodID (113)
		static IntPtr MethodID (int function, IntPtr type, string name, string signature)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				var id = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Function (function)) (Env, type, n, s);
				Check ();
				return id;
			}
		}

		// Returns a global reference, as in .NET for Android.
		public static IntPtr FindClass (string className)
		{
			fixed (byte* name = Utf8 (className)) {
				var type = ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Function (6)) (Env, name);
				Check ();
				var global = NewGlobalRef (type);
				DeleteLocalRef (type);
				return global;
			}
		}

		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => MethodID (33, jclass, name, signature);

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature) => MethodID (113, jclass, name, signature);

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue [] parameters)
		{
			fixed (JValue* args = parameters)
				return Call (30, jclass, jmethod, args);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parameters)
		{
			fixed (JValue* args = parameters)
				return Call (36, jobject, jmethod, args);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parameters)
		{
			fixed (JValue* args = parameters)
				return Call (116, jclass, jmethod, args);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (21)) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Function (23)) (Env, jobject);

		public static IntPtr ToLocalJniHandle (Java.Lang.Object? value) =>
			value == null ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Function (25)) (Env, value.Handle); // NewLocalRef
	}
}

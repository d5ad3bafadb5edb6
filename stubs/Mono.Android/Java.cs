// Stand-in for .NET for Android's Java.Interop, Java.Lang and Java.IO types (assembly Mono.Android),
// which aren't served here: only what the binding, the example and the tests call, working through JNIEnv.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop
{
	public readonly struct JniObjectReference (IntPtr handle)
	{
		public IntPtr Handle { get; } = handle;
	}

	public sealed class JniType (IntPtr handle)
	{
		public JniObjectReference PeerReference { get; } = new (handle);
	}

	// The Java class of a bound type, found on first use, and the methods the binding calls on it.
	public class JniPeerMembers
	{
		readonly string jniPeerTypeName;
		JniType? type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JNIEnv.FindClass (jniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }

		// Turns the binding's "name.(signature)" ids into method ids of the peer's class; parameters is a jvalue array.
		public sealed unsafe class JniInstanceMethods (JniPeerMembers members)
		{
			readonly ConcurrentDictionary<string, IntPtr> methods = new ();

			IntPtr Method (string encodedMember) => methods.GetOrAdd (encodedMember, member => {
				int dot = member.IndexOf ('.');
				return JNIEnv.GetMethodID (members.JniPeerType.PeerReference.Handle, member [..dot], member [(dot + 1)..]);
			});

			public int InvokeVirtualInt32Method (string encodedMember, Java.Lang.Object self, void* parameters) => JNIEnv.CallInt (self.Handle, Method (encodedMember), parameters);

			public int InvokeAbstractInt32Method (string encodedMember, Java.Lang.Object self, void* parameters) => InvokeVirtualInt32Method (encodedMember, self, parameters);

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, Java.Lang.Object self, void* parameters) => new (JNIEnv.CallObject (self.Handle, Method (encodedMember), parameters));

			public void InvokeVirtualVoidMethod (string encodedMember, Java.Lang.Object self, void* parameters) => JNIEnv.CallVoid (self.Handle, Method (encodedMember), parameters);

			public void InvokeAbstractVoidMethod (string encodedMember, Java.Lang.Object self, void* parameters) => InvokeVirtualVoidMethod (encodedMember, self, parameters);
		}
	}
}

namespace Java.Lang
{
	// A C# peer of a Java object, held by a global reference.
	public class Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			// This Object has no Dispose, so the global reference is never deleted, unlike .NET
			// for Android's Java.Lang.Object.
			Handle = JNIEnv.NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
		}

		public IntPtr Handle { get; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : Object => GetObject<T> (handle, transfer);

		// An abstract T is built as its TInvoker.
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : Object
		{
			if (handle == IntPtr.Zero)
				return null;
			// Every call makes a new peer, even for a Java object that already has one; .NET for
			// Android returns the existing peer.
			var type = typeof (T).IsAbstract ? typeof (T).Assembly.GetType (typeof (T).FullName + "Invoker", true)! : typeof (T);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null)!;
		}
	}

	// A Java exception that reached C#, with the Java exception's text.
	public class Throwable (string? message) : Exception (message);
}

namespace Java.IO
{
	public interface ICloseable
	{
		void Close ();
	}
}

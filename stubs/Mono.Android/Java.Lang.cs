// Stands in for Android's Java.Lang: the managed peers of Java objects. A peer holds a global
// reference, and GetObject finds it again from any reference to the same Java object.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject {
		static readonly Dictionary<int, List<Object>> peers = new ();
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object ()
		{
			SetHandle (Jvm.NewPeer (GetType ()), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : Jvm.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				Jvm.DeleteLocalRef (value);
			int hash = Jvm.IdentityHashCode (Handle);
			lock (peers) {
				if (!peers.TryGetValue (hash, out var list))
					peers [hash] = list = new List<Object> ();
				// Peers are only added, never removed, and Object has no Dispose here, unlike
				// Mono.Android's, so each peer and its global reference live until the process
				// ends.
				list.Add (this);
			}
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T?) GetObject (handle, transfer, typeof (T));

		// The existing peer of the Java object, else a new wrapper of the type; an interface is
		// wrapped in the Invoker that its Register attribute names.
		public static IJavaObject? GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			int hash = Jvm.IdentityHashCode (handle);
			Object? peer;
			lock (peers)
				peer = peers.GetValueOrDefault (hash)?.Find (p => type.IsInstanceOfType (p) && Jvm.IsSameObject (p.Handle, handle));
			if (peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					Jvm.DeleteLocalRef (handle);
				return peer;
			}
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ()!.Connector!, true)!;
			return (IJavaObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null)!;
		}

		public override unsafe string? ToString () =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : Object {
		protected Throwable (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Throwable {
		protected Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Void", DoNotGenerateAcw=true)]
	public sealed class Void : Object {
		internal Void (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}

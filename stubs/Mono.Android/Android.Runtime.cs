// Stands in for Android's Mono.Android: the Android.Runtime types that the binding calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper {
		// Java reaches the delegate through the proxy's handler, which turns a managed exception
		// into a Java one, so the delegate is used as it is.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class TypeManager {
		static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> packages = new ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				TypeManager.packages.Add ((packages, lookups));
		}

		public static string? LookupTypeMapping (string[] mappings, string javaType)
		{
			int index = Array.IndexOf (mappings, javaType);
			return index >= 0 && index + 1 < mappings.Length ? mappings [index + 1] : null;
		}
	}

	public static class JNIEnv {
		public static IntPtr FindClass (string classname) => Jvm.FindClass (classname);

		public static IntPtr NewString (string? text) => Jvm.NewString (text);

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			string? text = Jvm.GetString (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				Jvm.DeleteLocalRef (value);
			return text;
		}

		public static void DeleteLocalRef (IntPtr jobject) => Jvm.DeleteLocalRef (jobject);

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : Jvm.NewLocalRef (value.Handle);

		public static IntPtr NewArray<T> (T[]? array)
		{
			if (array == null)
				return IntPtr.Zero;
			// Only element types with a Register attribute work here; for an int or string array
			// GetCustomAttribute gives null and this throws, while Mono.Android's NewArray also
			// converts such arrays.
			IntPtr result = Jvm.NewObjectArray (array.Length, FindClass (typeof (T).GetCustomAttribute<RegisterAttribute> ()!.Name));
			CopyArray (array, result);
			return result;
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			for (int i = 0; i < src.Length; i++)
				Jvm.SetObjectArrayElement (dest, i, (src [i] as IJavaObject)?.Handle ?? IntPtr.Zero);
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			for (int i = 0; i < dest.Length; i++)
				dest [i] = (T) Java.Lang.Object.GetObject (Jvm.GetObjectArrayElement (src, i), JniHandleOwnership.TransferLocalRef, typeof (T))!;
		}

		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var result = Array.CreateInstance (element_type, Jvm.GetArrayLength (array_ptr));
			for (int i = 0; i < result.Length; i++)
				result.SetValue (Java.Lang.Object.GetObject (Jvm.GetObjectArrayElement (array_ptr, i), JniHandleOwnership.TransferLocalRef, element_type), i);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				Jvm.DeleteLocalRef (array_ptr);
			return result;
		}

		// Calls a static Java method that takes one string, and gives its result's local reference.
		internal static unsafe IntPtr CallStatic (JniPeerMembers members, string encodedMember, string? argument)
		{
			IntPtr native_argument = NewString (argument);
			try {
				var arg = new JniArgumentValue (native_argument);
				return members.StaticMethods.InvokeObjectMethod (encodedMember, &arg).Handle;
			} finally {
				DeleteLocalRef (native_argument);
			}
		}

		// The class name is that of a managed class of the caller's assembly (an Implementor's
		// mono/... name): its Java object is a proxy of the Java interfaces that it implements.
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static IntPtr StartCreateInstance (string jniClassName, string signature) =>
			Jvm.NewPeer (Assembly.GetCallingAssembly ().GetTypes ().First (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == jniClassName));

		// A proxy has no constructor to run.
		public static void FinishCreateInstance (IntPtr instance, string signature)
		{
		}
	}
}

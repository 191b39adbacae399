// Stands in for Android's runtime: starts one JVM in this process from the JDK's libjvm.so and
// makes the JNI calls that Mono.Android makes on a device.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime {
	static unsafe class Jvm {
		[StructLayout (LayoutKind.Sequential)]
		struct InitArgs {
			public int Version, OptionCount;
			public IntPtr* Options;
			public byte IgnoreUnrecognized;
		}

		static readonly object gate = new object ();
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ();
		static readonly JniPeerMembers system = new XAPeerMembers ("java/lang/System", typeof (Java.Lang.Object));
		static readonly JniPeerMembers number = new XAPeerMembers ("java/lang/Number", typeof (Java.Lang.Object));
		static readonly JniPeerMembers peerProxy = new XAPeerMembers ("mono/android/PeerProxy", typeof (Java.Lang.Object));
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;

		// Each thread has its own JNIEnv: a thread that Java did not start is attached on first use.
		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					lock (gate)
						if (vm == IntPtr.Zero)
							Start ();
					if (env == IntPtr.Zero) {
						IntPtr e;
						((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero);
						env = e;
					}
				}
				return env;
			}
		}

		static void Start ()
		{
			string dir = AppContext.BaseDirectory;
			IntPtr[] options = new [] {
				"-Djava.class.path=" + string.Join (":", Directory.GetFiles (dir, "*.jar")),
				"-Djava.library.path=" + dir,
				"-Xrs",
			}.Select (Marshal.StringToCoTaskMemUTF8).ToArray ();
			IntPtr* pairs = stackalloc IntPtr [2 * options.Length];
			for (int i = 0; i < options.Length; i++) {
				pairs [2 * i] = options [i];
				pairs [2 * i + 1] = IntPtr.Zero;
			}
			var args = new InitArgs { Version = 0x00010008, OptionCount = options.Length, Options = pairs };
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, InitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (LibJvm ()), "JNI_CreateJavaVM");
			IntPtr v, e;
			int result = create (&v, &e, &args);
			foreach (var option in options)
				Marshal.FreeCoTaskMem (option);
			if (result != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed: {result}");
			vm = v;
			env = e;
			fixed (byte* name = Utf8 ("call"), signature = Utf8 ("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;")) {
				IntPtr* method = stackalloc IntPtr [] { (IntPtr) name, (IntPtr) signature, (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Call };
				Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (215)) (e, peerProxy.Class, method, 1));
			}
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		static string LibJvm ()
		{
			string? home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':').Select (d => Path.Combine (d, "java")).First (File.Exists);
				home = Path.GetDirectoryName (Path.GetDirectoryName (File.ResolveLinkTarget (java, true)?.FullName ?? java));
			}
			return Path.Combine (home!, "lib", "server", "libjvm.so");
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Env) [index];

		static byte[] Utf8 (string text) => Encoding.UTF8.GetBytes (text + "\0");

		// A Java exception left pending by a call becomes a managed exception.
		static T Check<T> (T value)
		{
			IntPtr thrown = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (Env);
			if (thrown == IntPtr.Zero)
				return value;
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (Env);
			throw new JavaException (Java.Lang.Object.GetObject<Java.Lang.Throwable> (thrown, JniHandleOwnership.TransferLocalRef)!);
		}

		internal static IntPtr FindClass (string name) => classes.GetOrAdd (name, n => {
			fixed (byte* utf8 = Utf8 (n)) {
				IntPtr local = Check (((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (6)) (Env, utf8));
				IntPtr global = NewGlobalRef (local);
				DeleteLocalRef (local);
				return global;
			}
		});

		internal static IntPtr NewGlobalRef (IntPtr o) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, o);

		internal static void DeleteLocalRef (IntPtr o)
		{
			if (o != IntPtr.Zero)
				((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, o);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;

		internal static IntPtr NewLocalRef (IntPtr o) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (25)) (Env, o);

		internal static IntPtr AllocObject (IntPtr type) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (27)) (Env, type));

		// encodedMember is "name.(signature)", or "(signature)" for a constructor.
		internal static IntPtr GetMethodId (IntPtr type, string encodedMember, bool isStatic)
		{
			int start = encodedMember.IndexOf ('(');
			fixed (byte* name = Utf8 (start == 0 ? "<init>" : encodedMember.Substring (0, start - 1)), signature = Utf8 (encodedMember.Substring (start)))
				return Check (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (isStatic ? 113 : 33)) (Env, type, name, signature));
		}

		internal static IntPtr CallObject (IntPtr o, IntPtr method, JniArgumentValue* args) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (36)) (Env, o, method, args));

		internal static int CallInt (IntPtr o, IntPtr method, JniArgumentValue* args) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (51)) (Env, o, method, args));

		internal static float CallFloat (IntPtr o, IntPtr method, JniArgumentValue* args) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, float>) Fn (57)) (Env, o, method, args));

		internal static void CallVoid (IntPtr o, IntPtr method, JniArgumentValue* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (63)) (Env, o, method, args);
			Check (0);
		}

		internal static void CallNonvirtualVoid (IntPtr o, IntPtr type, IntPtr method, JniArgumentValue* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (93)) (Env, o, type, method, args);
			Check (0);
		}

		internal static IntPtr CallStaticObject (IntPtr type, IntPtr method, JniArgumentValue* args) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (116)) (Env, type, method, args));

		internal static bool CallStaticBoolean (IntPtr type, IntPtr method, JniArgumentValue* args) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (119)) (Env, type, method, args)) != 0;

		internal static int IdentityHashCode (IntPtr o)
		{
			var arg = new JniArgumentValue (o);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (131)) (Env, system.Class, system.MethodId ("identityHashCode.(Ljava/lang/Object;)I", true), &arg));
		}

		internal static IntPtr NewString (string? text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Check (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, chars, text.Length));
		}

		internal static string? GetString (IntPtr s)
		{
			if (s == IntPtr.Zero)
				return null;
			var chars = new char [((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (164)) (Env, s)];
			fixed (char* buffer = chars)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Fn (220)) (Env, s, 0, chars.Length, buffer);
			return new string (chars);
		}

		internal static int GetArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (171)) (Env, array);

		internal static IntPtr NewObjectArray (int length, IntPtr type) => Check (((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn (172)) (Env, length, type, IntPtr.Zero));

		internal static IntPtr GetObjectArrayElement (IntPtr array, int index) => Check (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, array, index));

		internal static void SetObjectArrayElement (IntPtr array, int index, IntPtr value)
		{
			((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn (174)) (Env, array, index, value);
			Check (0);
		}

		// The Java object of a managed class: a java.lang.reflect.Proxy of the Java interfaces
		// that it implements, whose calls come back through Call; else a plain java.lang.Object.
		internal static IntPtr NewPeer (Type type)
		{
			string[] interfaces = type.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).OfType<string> ().ToArray ();
			// On a device each managed subclass of Java.Lang.Object has a generated Java class;
			// here only its bound interfaces reach Java, and a class with none is a bare
			// java.lang.Object whose overridden methods Java cannot call.
			if (interfaces.Length == 0)
				return AllocObject (FindClass ("java/lang/Object"));
			var arg = new JniArgumentValue (NewObjectArray (interfaces.Length, FindClass ("java/lang/Class")));
			for (int i = 0; i < interfaces.Length; i++)
				SetObjectArrayElement (arg.Handle, i, FindClass (interfaces [i]));
			try {
				return CallStaticObject (peerProxy.Class, peerProxy.MethodId ("create.([Ljava/lang/Class;)Ljava/lang/Object;", true), &arg);
			} finally {
				DeleteLocalRef (arg.Handle);
			}
		}

		// The proxy's native method: finds the interface method's [Register] connector on the
		// managed peer, gets the delegate from the connector's handler and calls it, so that Java
		// reaches the binding's n_* method. A managed exception is thrown on into Java.
		[UnmanagedCallersOnly]
		static IntPtr Call (IntPtr jnienv, IntPtr klass, IntPtr proxy, IntPtr name, IntPtr signature, IntPtr args)
		{
			try {
				string? method = GetString (name), jniSignature = GetString (signature);
				var peer = Java.Lang.Object.GetObject<Java.Lang.Object> (proxy, JniHandleOwnership.DoNotTransfer)!;
				var register = peer.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
					.Select (m => m.GetCustomAttribute<RegisterAttribute> ()).OfType<RegisterAttribute> ()
					.First (r => r.Name == method && r.Signature == jniSignature);
				string[] connector = register.Connector!.Split (':', 2);
				var handler = (Delegate) Type.GetType (connector [1], true)!.GetMethod (connector [0], BindingFlags.NonPublic | BindingFlags.Static)!.Invoke (null, null)!;
				var parameters = handler.Method.GetParameters ();
				var values = new object [parameters.Length];
				values [0] = jnienv;
				values [1] = proxy;
				for (int i = 2; i < values.Length; i++) {
					IntPtr arg = GetObjectArrayElement (args, i - 2);
					Type type = parameters [i].ParameterType;
					values [i] = type == typeof (int) ? (object) CallInt (arg, number.MethodId ("intValue.()I", false), null)
						: type == typeof (float) ? (object) CallFloat (arg, number.MethodId ("floatValue.()F", false), null)
						: arg;
				}
				return handler.DynamicInvoke (values) is IntPtr result ? result : IntPtr.Zero;
			} catch (Exception e) {
				fixed (byte* message = Utf8 (e.ToString ()))
					((delegate* unmanaged<IntPtr, IntPtr, byte*, int>) Fn (14)) (jnienv, FindClass ("java/lang/RuntimeException"), message);
				return IntPtr.Zero;
			}
		}
	}
}

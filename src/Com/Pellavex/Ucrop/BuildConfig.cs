/*
 * Binds the Java class com/pellavex/ucrop/BuildConfig to a managed type and exposes its build
 * values as C# constants, so callers read them without crossing into Java. The static _members
 * object holds the JNI class for this type, and the handle and type overrides below all read from
 * it. The public constructor uses the same members to create and attach a Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		[System.Obsolete ("deprecated")]
		public const  string ApplicationId = "com.pellavex.ucrop";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const  string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const  bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const  string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const  string LibraryPackageName = "com.pellavex.ucrop";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const  int VersionCode = (int) 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const  string VersionName = "2.2.5-native";
		/// <summary>
		/// Returns the JNI class handle resolved by _members, the same handle ThresholdClass
		/// reports.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The constructor's StartCreateInstance and FinishCreateInstance calls go through this
		/// property to reach _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own Java class and managed type from _members to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "This is a generated file. Not all generated code is suitable for all generated types.")]
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and shared by every instance, pairing the JNI name with this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/BuildConfig", typeof (BuildConfig));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, and creating
			// another would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor.
			const string __id    = "()V";
			// Passing GetType() rather than typeof(BuildConfig) lets a subclass be created as its
			// own type.
			var __o = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance, which receives this peer and
			// runs the Java constructor on it.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}

/*
 * Binds a Java listener interface with one method that receives a float. It also provides an
 * invoker that calls Java implementations of that method. A Java call to a managed implementation
 * enters through the static n_ method, which the runtime finds through the handler getter named in
 * the Register attribute. A managed call on a Java object goes out through the invoker's
 * OnCropAspectRatioChanged, which passes the float in a one-slot JNI argument array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='CropBoundsChangeListener']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/CropBoundsChangeListener", "", "Com.Pellavex.Ucrop.Callback.ICropBoundsChangeListenerInvoker")]
	public interface ICropBoundsChangeListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='CropBoundsChangeListener']/method[@name='onCropAspectRatioChanged' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("onCropAspectRatioChanged", "(F)V", "GetOnCropAspectRatioChanged_FHandler:Com.Pellavex.Ucrop.Callback.ICropBoundsChangeListenerInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnCropAspectRatioChanged (float p0);
	}

	/// <summary>
	/// Wrapper for Java objects that implement CropBoundsChangeListener without a managed class; no
	/// Java-side wrapper class is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/CropBoundsChangeListener", DoNotGenerateAcw=true)]
	internal class ICropBoundsChangeListenerInvoker : global::Java.Lang.Object, ICropBoundsChangeListener {
		/// <summary>
		/// Resolves and keeps the Java method ID for the "name.signature" key used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/callback/CropBoundsChangeListener", typeof (ICropBoundsChangeListenerInvoker));

		public ICropBoundsChangeListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Java interface reference, used as this peer's ThresholdClass.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pellavex/ucrop/callback/CropBoundsChangeListener");

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICropBoundsChangeListenerInvoker); }
		}

		static Delegate? cb_onCropAspectRatioChanged_F;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that Java calls. _JniMarshal_PPF_V takes JNIEnv,
		/// this and one float, and returns nothing.
		/// </summary>
		static Delegate GetOnCropAspectRatioChanged_FHandler ()
		{
			if (cb_onCropAspectRatioChanged_F == null)
				cb_onCropAspectRatioChanged_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_OnCropAspectRatioChanged_F);
			return cb_onCropAspectRatioChanged_F;
		}

		/// <summary>
		/// The float arrives by value, so no handle conversion or ownership choice is needed; only
		/// the receiver is looked up.
		/// </summary>
		static void n_OnCropAspectRatioChanged_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Pellavex.Ucrop.Callback.ICropBoundsChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.ICropBoundsChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCropAspectRatioChanged (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='CropBoundsChangeListener']/method[@name='onCropAspectRatioChanged' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("onCropAspectRatioChanged", "(F)V", "GetOnCropAspectRatioChanged_FHandler:Com.Pellavex.Ucrop.Callback.ICropBoundsChangeListenerInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnCropAspectRatioChanged (float p0)
		{
			// (F)V means one float parameter and a void return.
			const string __id = "onCropAspectRatioChanged.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Primitive values are copied straight into the argument slot; unlike object
				// arguments, there is no null case.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}

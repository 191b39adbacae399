/*
 * Binds a Java callback interface with two methods so managed code can implement it and also call
 * a Java implementation of it. One method reports a finished crop with a Uri and four ints, and
 * the other reports a failure with a Throwable. When Java calls a managed implementation, the
 * runtime reaches it through the handler getter named in each Register attribute, and a static n_
 * method unwraps the JNI handles. When managed code holds a Java object, the invoker packs the
 * arguments into a JNI argument array and calls the Java method by name and signature.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapCropCallback']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/BitmapCropCallback", "", "Com.Pellavex.Ucrop.Callback.IBitmapCropCallbackInvoker")]
	public interface IBitmapCropCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapCropCallback']/method[@name='onBitmapCropped' and count(parameter)=5 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("onBitmapCropped", "(Landroid/net/Uri;IIII)V", "GetOnBitmapCropped_Landroid_net_Uri_IIIIHandler:Com.Pellavex.Ucrop.Callback.IBitmapCropCallbackInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnBitmapCropped (global::Android.Net.Uri p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapCropCallback']/method[@name='onCropFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onCropFailure", "(Ljava/lang/Throwable;)V", "GetOnCropFailure_Ljava_lang_Throwable_Handler:Com.Pellavex.Ucrop.Callback.IBitmapCropCallbackInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnCropFailure (global::Java.Lang.Throwable p0);
	}

	/// <summary>
	/// Managed wrapper for a Java object that implements the interface but has no managed class of
	/// its own. The interface's Register attribute names this type, so the runtime wraps such
	/// objects in it. DoNotGenerateAcw=true means no Java-side wrapper class is produced, because
	/// this type only wraps objects that already exist in Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/BitmapCropCallback", DoNotGenerateAcw=true)]
	internal class IBitmapCropCallbackInvoker : global::Java.Lang.Object, IBitmapCropCallback {
		/// <summary>
		/// Shared by every instance of the invoker. It resolves Java method IDs from the
		/// "name.signature" keys passed by the call methods below and keeps them for reuse.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/callback/BitmapCropCallback", typeof (IBitmapCropCallbackInvoker));

		public IBitmapCropCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Resolved once, when the type is first initialised; ThresholdClass hands out this
		/// reference.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pellavex/ucrop/callback/BitmapCropCallback");

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this peer stands for: here, the interface and this invoker.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBitmapCropCallbackInvoker); }
		}

		/// <summary>
		/// Cached marshalling delegate; it stays null until the getter below first runs.
		/// </summary>
		static Delegate? cb_onBitmapCropped_Landroid_net_Uri_IIII;
#pragma warning disable 0169
		/// <summary>
		/// The connector string in the Register attribute names this getter, so the runtime calls
		/// it when it binds native methods for a managed class that implements the interface. The
		/// static field keeps one delegate reachable for as long as Java may call it. The cast to
		/// _JniMarshal_PPLIIII_V fixes the native shape: JNIEnv, this, one object reference, four
		/// ints and no return value.
		/// </summary>
		static Delegate GetOnBitmapCropped_Landroid_net_Uri_IIIIHandler ()
		{
			if (cb_onBitmapCropped_Landroid_net_Uri_IIII == null)
				cb_onBitmapCropped_Landroid_net_Uri_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_V) n_OnBitmapCropped_Landroid_net_Uri_IIII);
			return cb_onBitmapCropped_Landroid_net_Uri_IIII;
		}

		/// <summary>
		/// Entry point when Java calls onBitmapCropped on a managed implementation.
		/// </summary>
		static void n_OnBitmapCropped_Landroid_net_Uri_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			// The managed object is found from native__this, and the Uri handle is wrapped.
			// DoNotTransfer is used because these local references belong to the JNI call and must
			// not be released by the wrappers. The four ints pass through unchanged.
			global::Com.Pellavex.Ucrop.Callback.IBitmapCropCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.IBitmapCropCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Net.Uri? p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBitmapCropped (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		static Delegate? cb_onCropFailure_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnCropFailure_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onCropFailure_Ljava_lang_Throwable_ == null)
				cb_onCropFailure_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCropFailure_Ljava_lang_Throwable_);
			return cb_onCropFailure_Ljava_lang_Throwable_;
		}

		static void n_OnCropFailure_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same path for onCropFailure: the receiver and the Throwable are wrapped without
			// taking ownership, then forwarded.
			global::Com.Pellavex.Ucrop.Callback.IBitmapCropCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.IBitmapCropCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCropFailure (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapCropCallback']/method[@name='onBitmapCropped' and count(parameter)=5 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("onBitmapCropped", "(Landroid/net/Uri;IIII)V", "GetOnBitmapCropped_Landroid_net_Uri_IIIIHandler:Com.Pellavex.Ucrop.Callback.IBitmapCropCallbackInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnBitmapCropped (global::Android.Net.Uri? p0, int p1, int p2, int p3, int p4)
		{
			// The key joins the Java method name and its JNI signature. (Landroid/net/Uri;IIII)V
			// means one Uri and four ints returning void, and it must match the Java declaration
			// exactly or the method lookup fails.
			const string __id = "onBitmapCropped.(Landroid/net/Uri;IIII)V";
			try {
				// Five stack slots, one per Java parameter; the slot order must follow the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null Uri is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Dispatches through the Java interface method on the wrapped object; the invoker
				// has no Java body of its own to call.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapCropCallback']/method[@name='onCropFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onCropFailure", "(Ljava/lang/Throwable;)V", "GetOnCropFailure_Ljava_lang_Throwable_Handler:Com.Pellavex.Ucrop.Callback.IBitmapCropCallbackInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnCropFailure (global::Java.Lang.Throwable? p0)
		{
			const string __id = "onCropFailure.(Ljava/lang/Throwable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule for the Throwable: a null argument reaches Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}

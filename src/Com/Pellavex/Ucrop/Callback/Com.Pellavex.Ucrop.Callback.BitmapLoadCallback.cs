/*
 * Binds a Java callback interface that delivers either a loaded Bitmap, an ExifInfo and two
 * strings, or an Exception. It also supplies an invoker class for Java objects that implement the
 * interface. Java-to-managed calls enter through the static n_ methods, which the runtime finds
 * through the handler getters named in the Register attributes. These methods turn each JNI handle
 * or Java string into a managed value before calling the interface method. Managed-to-Java calls
 * build a JNI argument array; string arguments need fresh Java strings, and those must be freed
 * after the call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapLoadCallback']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/BitmapLoadCallback", "", "Com.Pellavex.Ucrop.Callback.IBitmapLoadCallbackInvoker")]
	public interface IBitmapLoadCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapLoadCallback']/method[@name='onBitmapLoaded' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.pellavex.ucrop.model.ExifInfo'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onBitmapLoaded", "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ExifInfo;Ljava/lang/String;Ljava/lang/String;)V", "GetOnBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pellavex.Ucrop.Callback.IBitmapLoadCallbackInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnBitmapLoaded (global::Android.Graphics.Bitmap p0, global::Com.Pellavex.Ucrop.Model.ExifInfo p1, string p2, string p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapLoadCallback']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Com.Pellavex.Ucrop.Callback.IBitmapLoadCallbackInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnFailure (global::Java.Lang.Exception p0);
	}

	/// <summary>
	/// Wraps Java objects that implement BitmapLoadCallback without a managed class of their own;
	/// DoNotGenerateAcw=true because the Java type already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/BitmapLoadCallback", DoNotGenerateAcw=true)]
	internal class IBitmapLoadCallbackInvoker : global::Java.Lang.Object, IBitmapLoadCallback {
		/// <summary>
		/// Shared method-ID lookup for every invoker instance, keyed by "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/callback/BitmapLoadCallback", typeof (IBitmapLoadCallbackInvoker));

		public IBitmapLoadCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Java interface reference, resolved once at type initialisation and returned by
		/// ThresholdClass.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pellavex/ucrop/callback/BitmapLoadCallback");

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the Java interface and this managed type to
		/// the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBitmapLoadCallbackInvoker); }
		}

		/// <summary>
		/// Holds the onBitmapLoaded marshalling delegate once it has been created.
		/// </summary>
		static Delegate? cb_onBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime through the Register connector string. It builds the delegate on
		/// first use and reuses it afterwards. The _JniMarshal_PPLLLL_V shape carries four object
		/// references: the Bitmap, the ExifInfo and the two strings.
		/// </summary>
		static Delegate GetOnBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_);
			return cb_onBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls onBitmapLoaded on a managed implementation. Each handle is
		/// converted without taking ownership, because the JNI call frame owns these local
		/// references.
		/// </summary>
		static void n_OnBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Pellavex.Ucrop.Callback.IBitmapLoadCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.IBitmapLoadCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pellavex.Ucrop.Model.ExifInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Model.ExifInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Java strings are copied into .NET strings, so the managed implementation never
			// touches the Java string references.
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBitmapLoaded (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static Delegate? cb_onFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation for onFailure, with the single-reference shape _JniMarshal_PPL_V.
		/// </summary>
		static Delegate GetOnFailure_Ljava_lang_Exception_Handler ()
		{
			if (cb_onFailure_Ljava_lang_Exception_ == null)
				cb_onFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Ljava_lang_Exception_);
			return cb_onFailure_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Wraps the receiver and the Exception handle without taking ownership, then forwards the
		/// call.
		/// </summary>
		static void n_OnFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pellavex.Ucrop.Callback.IBitmapLoadCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.IBitmapLoadCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Exception? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFailure (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapLoadCallback']/method[@name='onBitmapLoaded' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.pellavex.ucrop.model.ExifInfo'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onBitmapLoaded", "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ExifInfo;Ljava/lang/String;Ljava/lang/String;)V", "GetOnBitmapLoaded_Landroid_graphics_Bitmap_Lcom_pellavex_ucrop_model_ExifInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pellavex.Ucrop.Callback.IBitmapLoadCallbackInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnBitmapLoaded (global::Android.Graphics.Bitmap? p0, global::Com.Pellavex.Ucrop.Model.ExifInfo? p1, string? p2, string? p3)
		{
			// The signature lists Bitmap, ExifInfo and two Strings returning void; it must match
			// the Java declaration exactly.
			const string __id = "onBitmapLoaded.(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ExifInfo;Ljava/lang/String;Ljava/lang/String;)V";
			// Each managed string becomes a new Java string local reference. These are created
			// before the try block so that finally can always delete them.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Four slots in signature order: bitmap, exif info, then the two strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Null object arguments go to Java as zero handles, which means null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				// Abstract dispatch calls the Java object's own implementation of the interface
				// method.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both string references are deleted whether the call returns or throws. Otherwise
				// every call would leave two local references behind until control returns to
				// Java, and the JNI local reference table has a limited size.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='BitmapLoadCallback']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Com.Pellavex.Ucrop.Callback.IBitmapLoadCallbackInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnFailure (global::Java.Lang.Exception? p0)
		{
			const string __id = "onFailure.(Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Exception is passed as a zero handle; no local references are created
				// here, so finally has nothing to free.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}

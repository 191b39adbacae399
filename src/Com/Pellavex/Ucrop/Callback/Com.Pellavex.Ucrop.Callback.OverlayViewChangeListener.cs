/*
 * Binds a Java listener interface whose single method receives a RectF. It also provides an
 * invoker for Java objects that implement it. A Java call to a managed implementation enters
 * through the static n_ method, which the runtime finds through the handler getter named in the
 * Register attribute. That method wraps the RectF handle and forwards it. A managed call on a Java
 * object passes the RectF's handle, or a zero handle for null, to the Java method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='OverlayViewChangeListener']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/OverlayViewChangeListener", "", "Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListenerInvoker")]
	public interface IOverlayViewChangeListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='OverlayViewChangeListener']/method[@name='onCropRectUpdated' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		[global::Android.Runtime.Register ("onCropRectUpdated", "(Landroid/graphics/RectF;)V", "GetOnCropRectUpdated_Landroid_graphics_RectF_Handler:Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListenerInvoker, pellavex.ucrop.native.xamarin")]
		unsafe void OnCropRectUpdated (global::Android.Graphics.RectF p0);
	}

	/// <summary>
	/// Wraps Java objects that implement OverlayViewChangeListener without a managed class;
	/// DoNotGenerateAcw=true because the Java interface already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pellavex/ucrop/callback/OverlayViewChangeListener", DoNotGenerateAcw=true)]
	internal class IOverlayViewChangeListenerInvoker : global::Java.Lang.Object, IOverlayViewChangeListener {
		/// <summary>
		/// Shared lookup of Java method IDs by "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/callback/OverlayViewChangeListener", typeof (IOverlayViewChangeListenerInvoker));

		public IOverlayViewChangeListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Java interface reference, returned by ThresholdClass.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pellavex/ucrop/callback/OverlayViewChangeListener");

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOverlayViewChangeListenerInvoker); }
		}

		static Delegate? cb_onCropRectUpdated_Landroid_graphics_RectF_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate once, then returns the cached one. _JniMarshal_PPL_V
		/// takes one object reference and returns void.
		/// </summary>
		static Delegate GetOnCropRectUpdated_Landroid_graphics_RectF_Handler ()
		{
			if (cb_onCropRectUpdated_Landroid_graphics_RectF_ == null)
				cb_onCropRectUpdated_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCropRectUpdated_Landroid_graphics_RectF_);
			return cb_onCropRectUpdated_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// Runs when Java calls onCropRectUpdated on a managed implementation.
		/// </summary>
		static void n_OnCropRectUpdated_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses the untyped GetObject with an explicit target type and then casts. The result
			// is the same kind of RectF wrapper, created without taking ownership of the handle.
			global::Android.Graphics.RectF? p0 = (global::Android.Graphics.RectF?) global::Java.Lang.Object.GetObject (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.RectF))!;
			__this.OnCropRectUpdated (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='OverlayViewChangeListener']/method[@name='onCropRectUpdated' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		[global::Android.Runtime.Register ("onCropRectUpdated", "(Landroid/graphics/RectF;)V", "GetOnCropRectUpdated_Landroid_graphics_RectF_Handler:Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListenerInvoker, pellavex.ucrop.native.xamarin")]
		public unsafe void OnCropRectUpdated (global::Android.Graphics.RectF? p0)
		{
			// The key must match the Java declaration exactly: one RectF and a void return.
			const string __id = "onCropRectUpdated.(Landroid/graphics/RectF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rectangle reaches Java as a zero handle, which means null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}

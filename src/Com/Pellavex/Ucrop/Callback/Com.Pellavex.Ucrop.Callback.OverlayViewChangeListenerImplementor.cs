/*
 * Turns OverlayViewChangeListener callbacks into a .NET event. The constructor creates a matching
 * Java object, which forwards onCropRectUpdated to OnCropRectUpdated. That method raises Handler
 * with the stored sender and the RectF wrapped in OverlayViewChangeEventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Pellavex.Ucrop.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='OverlayViewChangeListener']"
	[global::Android.Runtime.RegisterAttribute ("mono/com/pellavex/ucrop/callback/OverlayViewChangeListenerImplementor")]
	internal sealed class IOverlayViewChangeListenerImplementor : global::Java.Lang.Object, global::Com.Pellavex.Ucrop.Callback.IOverlayViewChangeListener {

		object sender;

		public EventHandler<OverlayViewChangeEventArgs>? Handler;

		/// <summary>
		/// Creates the Java peer with its no-argument constructor; sender is stored afterwards.
		/// </summary>
		public IOverlayViewChangeListenerImplementor (object sender)
			: base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pellavex/ucrop/callback/OverlayViewChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pellavex.ucrop.callback']/interface[@name='OverlayViewChangeListener']/method[@name='onCropRectUpdated' and count(parameter)=1 and parameter[1][@type='android.graphics.RectF']]"
		public void OnCropRectUpdated (global::Android.Graphics.RectF? p0)
		{
			// Copying Handler into a local keeps the null check and the call on the same delegate,
			// even if Handler changes between them.
			EventHandler<OverlayViewChangeEventArgs>? h = Handler;
			if (h != null)
				h (sender, new OverlayViewChangeEventArgs (p0));
		}

		/// <summary>
		/// True once no handler remains attached.
		/// </summary>
		internal static bool __IsEmpty (IOverlayViewChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

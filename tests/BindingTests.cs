/*
 * Checks the bound Java types from both sides: a bound class creates its Java object, and calls
 * made through the binding's invokers reach a managed listener or an implementor's event.
 */
using Android.Graphics;
using Android.Runtime;
using Com.Pellavex.Ucrop;
using Com.Pellavex.Ucrop.Callback;

namespace Pellavex.Ucrop.Tests;

public class BindingTests {
	[Fact]
	public void BuildConfigMakesTheJavaObject ()
	{
		Assert.StartsWith ("com.pellavex.ucrop.BuildConfig@", new BuildConfig ().ToString ());
	}

	sealed class RatioListener : Java.Lang.Object, ICropBoundsChangeListener {
		public float Ratio;

		public void OnCropAspectRatioChanged (float p0) => Ratio = p0;
	}

	[Fact]
	public void JavaCallsReachAManagedListener ()
	{
		var listener = new RatioListener ();
		// The invoker wraps the listener's own JNI handle without taking ownership of it, so the
		// call goes through the Java object to the managed OnCropAspectRatioChanged.
		new ICropBoundsChangeListenerInvoker (listener.Handle, JniHandleOwnership.DoNotTransfer).OnCropAspectRatioChanged (1.5f);
		Assert.Equal (1.5f, listener.Ratio);
	}

	[Fact]
	public void ImplementorRaisesItsHandlerWithTheRectangle ()
	{
		var sender = new object ();
		var implementor = new IOverlayViewChangeListenerImplementor (sender);
		object? raisedBy = null;
		OverlayViewChangeEventArgs? raised = null;
		implementor.Handler += (s, e) => (raisedBy, raised) = (s, e);
		var rect = new RectF (1, 2, 3, 4);
		new IOverlayViewChangeListenerInvoker (implementor.Handle, JniHandleOwnership.DoNotTransfer).OnCropRectUpdated (rect);
		Assert.Same (sender, raisedBy);
		// The event carries the sender given to the implementor and the very RectF instance passed
		// in.
		Assert.Same (rect, raised!.P0);
	}
}

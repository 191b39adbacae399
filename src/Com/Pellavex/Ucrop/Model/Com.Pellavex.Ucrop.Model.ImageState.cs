/*
 * Binds a Java ImageState object to a managed peer, built from two RectF peers and two floats. The
 * public constructor allocates the Java object, takes its handle, then runs the Java constructor.
 * The protected constructor wraps an existing Java object, as GetObject does when Java returns
 * one.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='ImageState']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/model/ImageState", DoNotGenerateAcw=true)]
	public class ImageState : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/model/ImageState", typeof (ImageState));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ImageState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='ImageState']/constructor[@name='ImageState' and count(parameter)=4 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/RectF;Landroid/graphics/RectF;FF)V", "")]
		public unsafe ImageState (global::Android.Graphics.RectF? cropRect, global::Android.Graphics.RectF? currentImageRect, float currentScale, float currentAngle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature: two RectF objects, then two floats, returning void.
			const string __id = "(Landroid/graphics/RectF;Landroid/graphics/RectF;FF)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Either rectangle may be null and then passes as a Java null; otherwise its
				// peer's handle is passed.
				__args [0] = new JniArgumentValue ((cropRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cropRect).Handle);
				__args [1] = new JniArgumentValue ((currentImageRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentImageRect).Handle);
				// Scale and angle go as JNI floats through the float constructor of
				// JniArgumentValue.
				__args [2] = new JniArgumentValue (currentScale);
				__args [3] = new JniArgumentValue (currentAngle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle takes the allocation's local reference before FinishCreateInstance,
				// which calls the constructor on this object's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both RectF peers reachable until the Java constructor has returned, so the
				// handles copied into __args are still live when it reads them.
				global::System.GC.KeepAlive (cropRect);
				global::System.GC.KeepAlive (currentImageRect);
			}
		}
	}
}

/*
 * Binds a Java ExifInfo object to a managed peer. The public constructor creates the Java object
 * from three ints by allocating it, taking its handle and then running the Java constructor. The
 * protected constructor wraps an existing Java object handed back from Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='ExifInfo']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/model/ExifInfo", DoNotGenerateAcw=true)]
	public class ExifInfo : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/model/ExifInfo", typeof (ExifInfo));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ExifInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='ExifInfo']/constructor[@name='ExifInfo' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(III)V", "")]
		public unsafe ExifInfo (int exifOrientation, int exifDegrees, int exifTranslation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the three-int constructor; the values go in the order orientation,
			// degrees, translation.
			const string __id = "(III)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The finally block has nothing to release, since int arguments need no Java
			// references or KeepAlive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (exifOrientation);
				__args [1] = new JniArgumentValue (exifDegrees);
				__args [2] = new JniArgumentValue (exifTranslation);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be set before FinishCreateInstance, which calls the constructor
				// on this object's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}
}

/*
 * Binds a Java CropParameters object to a managed peer. The public constructor builds the Java
 * object from seven values in two steps: it allocates the object, takes its handle, then runs the
 * Java constructor. The protected (IntPtr, JniHandleOwnership) constructor only wraps an existing
 * Java object, as GetObject does when Java returns one. The shared static _members finds the Java
 * class and caches method IDs, and the three overrides report that class and this managed type.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='CropParameters']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/model/CropParameters", DoNotGenerateAcw=true)]
	public class CropParameters : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/model/CropParameters", typeof (CropParameters));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CropParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.model']/class[@name='CropParameters']/constructor[@name='CropParameters' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap.CompressFormat'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='com.pellavex.ucrop.model.ExifInfo']]"
		[global::Android.Runtime.Register (".ctor", "(IILandroid/graphics/Bitmap$CompressFormat;ILjava/lang/String;Ljava/lang/String;Lcom/pellavex/ucrop/model/ExifInfo;)V", "")]
		public unsafe CropParameters (int maxResultImageSizeX, int maxResultImageSizeY, global::Android.Graphics.Bitmap.CompressFormat? compressFormat, int compressQuality, string? imageInputPath, string? imageOutputPath, global::Com.Pellavex.Ucrop.Model.ExifInfo? exifInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: int, int, Bitmap.CompressFormat, int, String,
			// String, ExifInfo, returning void; the argument order below must follow it.
			const string __id = "(IILandroid/graphics/Bitmap$CompressFormat;ILjava/lang/String;Ljava/lang/String;Lcom/pellavex/ucrop/model/ExifInfo;)V";

			// A peer that already has a handle is not given a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Local Java strings for the two paths, freed in the finally block whether or not
			// construction throws; a null path becomes a null reference.
			IntPtr native_imageInputPath = JNIEnv.NewString (imageInputPath);
			IntPtr native_imageOutputPath = JNIEnv.NewString (imageOutputPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (maxResultImageSizeX);
				__args [1] = new JniArgumentValue (maxResultImageSizeY);
				// A null format, like a null ExifInfo below, passes as a Java null; otherwise the
				// peer's handle is passed, and the KeepAlive calls below keep it valid.
				__args [2] = new JniArgumentValue ((compressFormat == null) ? IntPtr.Zero : ((global::Java.Lang.Object) compressFormat).Handle);
				__args [3] = new JniArgumentValue (compressQuality);
				__args [4] = new JniArgumentValue (native_imageInputPath);
				__args [5] = new JniArgumentValue (native_imageOutputPath);
				__args [6] = new JniArgumentValue ((exifInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exifInfo).Handle);
				// Allocation and constructor are split so that SetHandle can take the new local
				// reference as this peer's own before FinishCreateInstance runs the Java
				// constructor on that handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_imageInputPath);
				JNIEnv.DeleteLocalRef (native_imageOutputPath);
				global::System.GC.KeepAlive (compressFormat);
				global::System.GC.KeepAlive (exifInfo);
			}
		}
	}
}

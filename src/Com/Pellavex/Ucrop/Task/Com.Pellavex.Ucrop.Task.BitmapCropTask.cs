/*
 * Binds a Java AsyncTask subclass so that managed code can create it, subclass it and call its
 * static cropCImg method. The public constructor builds the Java object from a Bitmap, an
 * ImageState, CropParameters and an IBitmapCropCallback. doInBackground and onPostExecute are
 * exposed as virtual methods. Each is paired with a static n_ entry point that Java uses when a
 * managed subclass overrides it, while the managed bodies call the Java implementation. In Java,
 * doInBackground returns a Throwable and onPostExecute takes one.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapCropTask']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/task/BitmapCropTask", DoNotGenerateAcw=true)]
	public class BitmapCropTask : global::Android.OS.AsyncTask {
		/// <summary>
		/// Per-type member lookup for the Java class; it resolves constructors and methods from
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/task/BitmapCropTask", typeof (BitmapCropTask));

		/// <summary>
		/// Java class handle taken from the peer members; ThresholdClass returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the type registered with _members, which is BitmapCropTask.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java instance is wrapped: the caller supplies the handle and its
		/// ownership, and no Java constructor runs.
		/// </summary>
		protected BitmapCropTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapCropTask']/constructor[@name='BitmapCropTask' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.pellavex.ucrop.model.ImageState'] and parameter[3][@type='com.pellavex.ucrop.model.CropParameters'] and parameter[4][@type='com.pellavex.ucrop.callback.BitmapCropCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ImageState;Lcom/pellavex/ucrop/model/CropParameters;Lcom/pellavex/ucrop/callback/BitmapCropCallback;)V", "")]
		public unsafe BitmapCropTask (global::Android.Graphics.Bitmap? viewBitmap, global::Com.Pellavex.Ucrop.Model.ImageState? imageState, global::Com.Pellavex.Ucrop.Model.CropParameters? cropParameters, global::Com.Pellavex.Ucrop.Callback.IBitmapCropCallback? cropCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor signature: Bitmap, ImageState, CropParameters and BitmapCropCallback,
			// returning void.
			const string __id = "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ImageState;Lcom/pellavex/ucrop/model/CropParameters;Lcom/pellavex/ucrop/callback/BitmapCropCallback;)V";

			// The handle is already set when Java created the object first and is now building its
			// managed peer. Creating a second Java object in that case would split the pair, so
			// construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Null arguments become zero handles, which Java sees as null.
				__args [0] = new JniArgumentValue ((viewBitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewBitmap).Handle);
				__args [1] = new JniArgumentValue ((imageState == null) ? IntPtr.Zero : imageState.Handle);
				__args [2] = new JniArgumentValue ((cropParameters == null) ? IntPtr.Zero : cropParameters.Handle);
				__args [3] = new JniArgumentValue ((cropCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cropCallback).Handle);
				// Passing the runtime type rather than BitmapCropTask lets a managed subclass get
				// an instance of its own Java wrapper class, so its overrides are reachable from
				// Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The new local reference is handed to this wrapper, which takes ownership of it.
				// The handle must be set before FinishCreateInstance so the Java constructor runs
				// on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same four arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each managed argument reachable until the JNI calls finish. Otherwise a
				// wrapper could be collected, and its handle released, while Java still reads the
				// argument slot.
				global::System.GC.KeepAlive (viewBitmap);
				global::System.GC.KeepAlive (imageState);
				global::System.GC.KeepAlive (cropParameters);
				global::System.GC.KeepAlive (cropCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapCropTask']/method[@name='cropCImg' and count(parameter)=12]"
		[global::Android.Runtime.Register ("cropCImg", "(Ljava/lang/String;Ljava/lang/String;IIIIFFIIII)Z", "")]
		public static unsafe bool CropCImg (string? p0, string? p1, int p2, int p3, int p4, int p5, float p6, float p7, int p8, int p9, int p10, int p11)
		{
			// (Ljava/lang/String;Ljava/lang/String;IIIIFFIIII)Z means two strings, four ints, two
			// floats and four more ints, returning a Java boolean. Slots 0 to 11 follow that order
			// exactly.
			const string __id = "cropCImg.(Ljava/lang/String;Ljava/lang/String;IIIIFFIIII)Z";
			// Both strings become new Java string local references. They are created before try so
			// that finally always deletes them, including when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				// Static call on the class, so there is no instance argument.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// AsyncTask's untyped doInBackground arrives here with an Object array and is forwarded to
		/// the typed overload. The as-cast yields null for any array that is not a Void[].
		/// </summary>
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			return DoInBackground (@params as global::Java.Lang.Void[]);
		}

		static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that Java calls when a managed subclass overrides
		/// DoInBackground. It takes one array reference and returns one object reference.
		/// </summary>
		static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
		{
			if (cb_doInBackground_arrayLjava_lang_Void_ == null)
				cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoInBackground_arrayLjava_lang_Void_);
			return cb_doInBackground_arrayLjava_lang_Void_;
		}

		static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Pellavex.Ucrop.Task.BitmapCropTask __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Task.BitmapCropTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java Void array into a managed array for the override.
			global::Java.Lang.Void[]? @params = (global::Java.Lang.Void[]?) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
			// Converts the managed result into a JNI local reference, which is the form Java takes
			// as a native return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (@params));
			// Writes the managed array back into the Java array, so element changes made by the
			// override reach the caller. Skipped when Java passed null.
			if (@params != null) JNIEnv.CopyArray<global::Java.Lang.Void> (@params, native__params);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapCropTask']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Void...']]"
		[global::Android.Runtime.RegisterAttribute ("doInBackground", "([Ljava/lang/Void;)Ljava/lang/Throwable;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
		protected virtual unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Void[]? @params)
		{
			// The JNI return type here is Throwable, although the managed method returns
			// Java.Lang.Object.
			const string __id = "doInBackground.([Ljava/lang/Void;)Ljava/lang/Throwable;";
			// Builds a Java array from the managed one to fill the single varargs parameter.
			IntPtr native__params = JNIEnv.NewArray<global::Java.Lang.Void> (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference, so it
				// is not leaked.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies any Java-side changes back into the caller's array and frees the local
				// array reference. This runs only when a managed array was passed.
				if (@params != null) {
					JNIEnv.CopyArray<global::Java.Lang.Void> (native__params, @params);
					JNIEnv.DeleteLocalRef (native__params);
				}
				// Keeps the managed array alive until the copy-back has finished.
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_onPostExecute_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that Java calls for an overridden onPostExecute.
		/// </summary>
		static Delegate GetOnPostExecute_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onPostExecute_Ljava_lang_Throwable_ == null)
				cb_onPostExecute_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPostExecute_Ljava_lang_Throwable_);
			return cb_onPostExecute_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the receiver and the Throwable handle without taking ownership, then calls the
		/// managed override.
		/// </summary>
		static void n_OnPostExecute_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			global::Com.Pellavex.Ucrop.Task.BitmapCropTask? __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Task.BitmapCropTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPostExecute (t);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapCropTask']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.RegisterAttribute ("onPostExecute", "(Ljava/lang/Throwable;)V", "GetOnPostExecute_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe void OnPostExecute (global::Java.Lang.Throwable? t)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Throwable goes to Java as a zero handle.
				__args [0] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				// Calls the Java onPostExecute; KeepAlive in finally keeps t's wrapper alive
				// through the call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPostExecute.(Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (t);
			}
		}

	}
}

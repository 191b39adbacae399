/*
 * Binds a Java AsyncTask built from a Context, an input Uri, an output Uri, a required width and
 * height and an IBitmapLoadCallback, together with its nested BitmapWorkerResult class. As in the
 * crop task, Java reaches managed overrides of DoInBackground and OnPostExecute through static n_
 * entry points, and the managed bodies call the Java code by name and signature. In Java,
 * doInBackground returns a BitmapWorkerResult and onPostExecute takes one. That result class has
 * one constructor for a Bitmap with ExifInfo and another for an Exception.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pellavex.Ucrop.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask']"
	[global::Android.Runtime.Register ("com/pellavex/ucrop/task/BitmapLoadTask", DoNotGenerateAcw=true)]
	public class BitmapLoadTask : global::Android.OS.AsyncTask {
		/// <summary>
		/// Resolves this class's Java constructors and methods from "name.signature" keys and keeps
		/// them for reuse.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/task/BitmapLoadTask", typeof (BitmapLoadTask));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance from a handle; no Java constructor runs.
		/// </summary>
		protected BitmapLoadTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask']/constructor[@name='BitmapLoadTask' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='android.net.Uri'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.pellavex.ucrop.callback.BitmapLoadCallback']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/net/Uri;Landroid/net/Uri;IILcom/pellavex/ucrop/callback/BitmapLoadCallback;)V", "")]
		public unsafe BitmapLoadTask (global::Android.Content.Context? context, global::Android.Net.Uri? inputUri, global::Android.Net.Uri? outputUri, int requiredWidth, int requiredHeight, global::Com.Pellavex.Ucrop.Callback.IBitmapLoadCallback? loadCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor signature: Context, two Uris, two ints and a BitmapLoadCallback.
			const string __id = "(Landroid/content/Context;Landroid/net/Uri;Landroid/net/Uri;IILcom/pellavex/ucrop/callback/BitmapLoadCallback;)V";

			// Stops when Java already created the object and is only building its managed peer.
			// This prevents a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Six slots in signature order. The width and height are copied by value; every
				// object argument becomes its handle, or a zero handle when null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((inputUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputUri).Handle);
				__args [2] = new JniArgumentValue ((outputUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputUri).Handle);
				__args [3] = new JniArgumentValue (requiredWidth);
				__args [4] = new JniArgumentValue (requiredHeight);
				__args [5] = new JniArgumentValue ((loadCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loadCallback).Handle);
				// Uses the runtime type so that a managed subclass is created as its own Java
				// wrapper class, keeping overrides visible to Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the new reference before construction, so
				// FinishCreateInstance has a target.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same argument array.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the four managed object arguments reachable until the JNI calls return, so
				// their handles stay valid while Java reads them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inputUri);
				global::System.GC.KeepAlive (outputUri);
				global::System.GC.KeepAlive (loadCallback);
			}
		}

		/// <summary>
		/// Forwards AsyncTask's Object-array form to the typed overload; an array that is not a
		/// Void[] becomes null through the as-cast.
		/// </summary>
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			return DoInBackground (@params as global::Java.Lang.Void[]);
		}

		/// <summary>
		/// Cache for the delegate behind the doInBackground override entry point.
		/// </summary>
		static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
#pragma warning disable 0169
		/// <summary>
		/// Called through the connector in the Register attribute. It creates the delegate once
		/// with the one-reference-in, one-reference-out shape.
		/// </summary>
		static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
		{
			if (cb_doInBackground_arrayLjava_lang_Void_ == null)
				cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoInBackground_arrayLjava_lang_Void_);
			return cb_doInBackground_arrayLjava_lang_Void_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides doInBackground.
		/// </summary>
		static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Pellavex.Ucrop.Task.BitmapLoadTask __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Task.BitmapLoadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java array into a managed Void[] without taking ownership of it.
			global::Java.Lang.Void[]? @params = (global::Java.Lang.Void[]?) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
			// The managed result becomes a local reference returned to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (@params));
			// Writes any element changes back to the Java array, unless the array was null.
			if (@params != null) JNIEnv.CopyArray<global::Java.Lang.Void> (@params, native__params);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Void...']]"
		[global::Android.Runtime.RegisterAttribute ("doInBackground", "([Ljava/lang/Void;)Lcom/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
		protected virtual unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Void[]? @params)
		{
			// In Java the return type is BitmapLoadTask$BitmapWorkerResult; the managed method
			// exposes it as Java.Lang.Object.
			const string __id = "doInBackground.([Ljava/lang/Void;)Lcom/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult;";
			// Turns the managed array into a Java array for the single varargs parameter.
			IntPtr native__params = JNIEnv.NewArray<global::Java.Lang.Void> (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				// Calls through virtual dispatch, so an override in a Java subclass also runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the deletion of the Java array reference happen only when a
				// managed array was passed.
				if (@params != null) {
					JNIEnv.CopyArray<global::Java.Lang.Void> (native__params, @params);
					JNIEnv.DeleteLocalRef (native__params);
				}
				// Keeps the managed array reachable until the copy-back is done.
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_onPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate Java uses for an overridden onPostExecute; it takes one
		/// object reference and returns nothing.
		/// </summary>
		static Delegate GetOnPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_Handler ()
		{
			if (cb_onPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_ == null)
				cb_onPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_);
			return cb_onPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_;
		}

		/// <summary>
		/// Wraps the receiver and the BitmapWorkerResult handle without taking ownership, then
		/// calls the managed override.
		/// </summary>
		static void n_OnPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Pellavex.Ucrop.Task.BitmapLoadTask? __this = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Task.BitmapLoadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Pellavex.Ucrop.Task.BitmapLoadTask.BitmapWorkerResult? result = global::Java.Lang.Object.GetObject<global::Com.Pellavex.Ucrop.Task.BitmapLoadTask.BitmapWorkerResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPostExecute (result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.pellavex.ucrop.task.BitmapLoadTask.BitmapWorkerResult']]"
		[global::Android.Runtime.RegisterAttribute ("onPostExecute", "(Lcom/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult;)V", "GetOnPostExecute_Lcom_pellavex_ucrop_task_BitmapLoadTask_BitmapWorkerResult_Handler")]
		protected virtual unsafe void OnPostExecute (global::Com.Pellavex.Ucrop.Task.BitmapLoadTask.BitmapWorkerResult? result)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null result goes to Java as a zero handle.
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Calls the Java onPostExecute; KeepAlive in finally holds the result wrapper
				// until the call ends.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPostExecute.(Lcom/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (result);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask.BitmapWorkerResult']"
		[global::Android.Runtime.Register ("com/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult", DoNotGenerateAcw=true)]
		public class BitmapWorkerResult : global::Java.Lang.Object {
			/// <summary>
			/// Member lookup for the nested Java class, whose name uses the $ separator that JNI
			/// gives inner classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pellavex/ucrop/task/BitmapLoadTask$BitmapWorkerResult", typeof (BitmapWorkerResult));

			/// <summary>
			/// Handle of the nested Java class, also returned by ThresholdClass.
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

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java result object from its handle without running a constructor.
			/// </summary>
			protected BitmapWorkerResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask.BitmapWorkerResult']/constructor[@name='BitmapLoadTask.BitmapWorkerResult' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.pellavex.ucrop.model.ExifInfo']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ExifInfo;)V", "")]
			public unsafe BitmapWorkerResult (global::Android.Graphics.Bitmap? bitmapResult, global::Com.Pellavex.Ucrop.Model.ExifInfo? exifInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Signature of the success constructor: Bitmap and ExifInfo, returning void.
				const string __id = "(Landroid/graphics/Bitmap;Lcom/pellavex/ucrop/model/ExifInfo;)V";

				// Stops when Java already created the object and is only attaching this managed
				// peer.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Null Bitmap or ExifInfo values become zero handles, which means null in
					// Java.
					__args [0] = new JniArgumentValue ((bitmapResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapResult).Handle);
					__args [1] = new JniArgumentValue ((exifInfo == null) ? IntPtr.Zero : exifInfo.Handle);
					// Allocates an instance of the runtime type, which lets a managed subclass map
					// to its own Java class.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// Takes ownership of the new reference before the Java constructor runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the Bitmap and ExifInfo.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps both arguments alive until the JNI calls return.
					global::System.GC.KeepAlive (bitmapResult);
					global::System.GC.KeepAlive (exifInfo);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pellavex.ucrop.task']/class[@name='BitmapLoadTask.BitmapWorkerResult']/constructor[@name='BitmapLoadTask.BitmapWorkerResult' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Exception;)V", "")]
			public unsafe BitmapWorkerResult (global::Java.Lang.Exception? bitmapWorkerException) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Signature of the failure constructor: a single Exception.
				const string __id = "(Ljava/lang/Exception;)V";

				// Same guard: skips construction when Java already created the object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Throwable only selects which Handle property is read; a null
					// exception still becomes a zero handle.
					__args [0] = new JniArgumentValue ((bitmapWorkerException == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) bitmapWorkerException).Handle);
					// Same order as the other constructor: allocate, take ownership of the
					// reference, then run the Java constructor.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Holds the exception wrapper until the JNI calls have finished.
					global::System.GC.KeepAlive (bitmapWorkerException);
				}
			}
		}
	}
}

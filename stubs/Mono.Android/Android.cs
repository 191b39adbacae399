// Stands in for Android's API: the android.* classes that the binding and its callers use, bound
// to the Java classes of the stand-in in ../android.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS {
	[Register ("android/os/AsyncTask", DoNotGenerateAcw=true)]
	public abstract class AsyncTask : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/AsyncTask", typeof (AsyncTask));

		protected AsyncTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected abstract Java.Lang.Object? DoInBackground (params Java.Lang.Object?[]? @params);

		// No parameters pass as a null array, which any task's doInBackground(Params...) takes.
		public unsafe AsyncTask Execute (params Java.Lang.Object?[]? @params)
		{
			IntPtr array = @params?.Length > 0 ? JNIEnv.NewArray (@params) : IntPtr.Zero;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (array);
				JNIEnv.DeleteLocalRef (_members.InstanceMethods.InvokeVirtualObjectMethod ("execute.([Ljava/lang/Object;)Landroid/os/AsyncTask;", this, __args).Handle);
				return this;
			} finally {
				JNIEnv.DeleteLocalRef (array);
			}
		}
	}
}

namespace Android.Graphics {
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw=true)]
	public sealed class Bitmap : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/Bitmap", typeof (Bitmap));

		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Width => _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);

		public unsafe int Height => _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw=true)]
		public sealed class CompressFormat : Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/Bitmap$CompressFormat", typeof (CompressFormat));

			internal CompressFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Each read calls valueOf, where Mono.Android reads the enum's static field; GetObject
			/// then returns the peer made by the first read for the same constant.
			/// </summary>
			public static CompressFormat Jpeg => GetObject<CompressFormat> (JNIEnv.CallStatic (_members, "valueOf.(Ljava/lang/String;)Landroid/graphics/Bitmap$CompressFormat;", "JPEG"), JniHandleOwnership.TransferLocalRef)!;

			public static CompressFormat Png => GetObject<CompressFormat> (JNIEnv.CallStatic (_members, "valueOf.(Ljava/lang/String;)Landroid/graphics/Bitmap$CompressFormat;", "PNG"), JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw=true)]
	public class RectF : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/RectF", typeof (RectF));

		protected RectF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe RectF (float left, float top, float right, float bottom) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [] { new (left), new (top), new (right), new (bottom) };
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(FFFF)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(FFFF)V", this, __args);
		}
	}
}

namespace Android.Net {
	[Register ("android/net/Uri", DoNotGenerateAcw=true)]
	public class Uri : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/net/Uri", typeof (Uri));

		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static Uri? Parse (string? uriString) =>
			GetObject<Uri> (JNIEnv.CallStatic (_members, "parse.(Ljava/lang/String;)Landroid/net/Uri;", uriString), JniHandleOwnership.TransferLocalRef);
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public abstract class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App {
	[Register ("android/app/Application", DoNotGenerateAcw=true)]
	public class Application : Android.Content.Context {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Application", typeof (Application));
		static readonly Lazy<Application> context = new (Create);

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// The Context a program gets, as on a device: the one Application of the process.
		public static Android.Content.Context Context => context.Value;

		/// <summary>
		/// Runs once, on the first read of Context, allocating an android.app.Application and
		/// calling its no-argument constructor; on a device Android creates the Application itself
		/// and the runtime only wraps it.
		/// </summary>
		static unsafe Application Create ()
		{
			var application = new Application (_members.InstanceMethods.StartCreateInstance ("()V", typeof (Application), null).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", application, null);
			return application;
		}
	}
}

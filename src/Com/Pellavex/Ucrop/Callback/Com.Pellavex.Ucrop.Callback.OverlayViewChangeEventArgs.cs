/*
 * Holds the one RectF given to its constructor, which may be null, and hands it back unchanged
 * through the read-only P0.
 */
using System;

namespace Com.Pellavex.Ucrop.Callback {
	// event args for com.pellavex.ucrop.callback.OverlayViewChangeListener.onCropRectUpdated
	public partial class OverlayViewChangeEventArgs : global::System.EventArgs {

		public OverlayViewChangeEventArgs (global::Android.Graphics.RectF? p0)
		{
			this.p0 = p0;
		}

		global::Android.Graphics.RectF? p0;
		public global::Android.Graphics.RectF? P0 {
			get { return p0; }
		}
	}
}

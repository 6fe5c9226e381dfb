using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Fennoro
{
	/// <summary>
	/// Deriving from System.Windows.Forms.Form, but overrides OnLoad and OnClosing
	/// to provide animation in this sample. This should be the base form that
	/// you should derive all your other forms from within your apps so you can get
	/// this animation functionality easily. Set AnimationType with whichever type of
	/// animation you want on your derived forms.
	/// </summary>
	public class AnimatedForm : System.Windows.Forms.Form 
	{
		/// <summary>
		/// values to test for to determine which animation type 
		/// is required for the window
		/// </summary>
		public enum AnimationTypes {None, LeftToRight, RightToLeft, TopToBottom, BottomToTop, Fade, Center}

		/// <summary>
		/// Dll import to AnimateWindow API with overload based on the
		/// dwFlags that are sent via the enum AnimationTypes, which is used 
		/// as a public property and is set by the user of this form.
		/// default is None
		/// </summary>
		/// <param name="hwand">windows handle</param>
		/// <param name="dwTime">total time for animation to run</param>
		/// <param name="dwFlags">time, type(s) of animation</param>
		/// <returns>0 or 1</returns>
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		protected static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);
		private const int AW_HIDE = 0x00010000;
		private const int AW_ACTIVATE = 0x00020000;
		private const int AW_HOR_POSITIVE = 0x00000001;
		private const int AW_HOR_NEGATIVE = 0x00000002;
		private const int AW_VER_POSITIVE = 0x00000004;
		private const int AW_VER_NEGATIVE = 0x00000008;
		private const int AW_CENTER = 0x00000010;
		private const int AW_SLIDE = 0x00040000;
		private const int AW_BLEND = 0x00080000;

		private AnimationTypes animationType;
		/// <summary>
		/// Set only in OnLoad and reused when closing, so changing AnimationType after load does
		/// not change the closing effect. It stays 0 for None, because no switch case sets it.
		/// </summary>
		private int animationTypeValueForAPI;
		/// <summary>
		/// Read/Write the method of animating the window when opening/closing
		/// set this before opening the window to take effect
		/// </summary>
		public AnimationTypes AnimationType 
		{
			get 
			{
				return animationType;
			}
			// This only stores the value, which is read when the form loads.
			set 
			{
				animationType = value;
			}
		}

			protected override void OnLoad(EventArgs e)
			{
				// allow form to do inherited behavior first if necessary
				base.OnLoad(e);

			// assign apropriate int value corresponding to the specified animation
			switch (animationType) 
			{
				case AnimationTypes.LeftToRight:
					// Slide pairs with one direction; for example, 0x00040000 | 0x00000001 =
					// 0x00040001, and 0x00060001 once AW_ACTIVATE is added on show.
					animationTypeValueForAPI = AW_SLIDE | AW_HOR_POSITIVE;
					break;
				case AnimationTypes.RightToLeft:
					animationTypeValueForAPI = AW_SLIDE | AW_HOR_NEGATIVE;
					break;
				case AnimationTypes.TopToBottom:
					animationTypeValueForAPI = AW_SLIDE | AW_VER_POSITIVE;
					break;
				case AnimationTypes.BottomToTop:
					animationTypeValueForAPI = AW_SLIDE | AW_VER_NEGATIVE;
					break;
				// Fade and Center each use one flag with no direction.
				case AnimationTypes.Fade:
					animationTypeValueForAPI = AW_BLEND;
					break;
				case AnimationTypes.Center:
					animationTypeValueForAPI = AW_CENTER;
					break;

			}

				// show the form in x time with animated type requested
			if (animationType != AnimationTypes.None)
				AnimateWindow(this.Handle, 1000, AW_ACTIVATE | animationTypeValueForAPI);
			}
		

			/// <summary>
			/// The base call runs Closing handlers first, so a handler that sets Cancel skips the
			/// hide animation. The None check reads the current AnimationType, but the flags still
			/// come from load.
			/// </summary>
			protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
			{				
				// allow base class to do its thing
				base.OnClosing (e);
				// only do an animated closing if the developer
				// asked for it and use the current animation type
				// if none was specified, no animation is done (form closes normally)
				if (e.Cancel == false && animationType != AnimationTypes.None) 
				{
					// closing form with a hide command
					AnimateWindow (this.Handle, 1000, AW_HIDE | animationTypeValueForAPI);
				}
			}
	}
}

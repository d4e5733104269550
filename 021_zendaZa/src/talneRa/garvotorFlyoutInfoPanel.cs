/*
 * Provides a flyout panel whose beak form is placed at a point computed from the anchor side, the
 * owner's size and two extra offsets. The beak is turned to face the owner. The matching beak form
 * skips the base location check, so the computed point is kept as given.
 */
using DevExpress.Utils;
using DevExpress.Utils.Win;
using System.Drawing;
using System.Windows.Forms;

namespace talneRa
{
	public class FlyoutInfoPanel : DevExpress.Utils.FlyoutPanel
	{
		public FlyoutInfoPanel()
		{
		}

		public int OffsetX { get; set; }
		public int OffsetY { get; set; }

		/// <summary>
		/// Moves the location by half the owner's width or height plus the offset, away from the
		/// owner on the anchor side, and points the beak back toward it. For example, with Top,
		/// owner height 40, OffsetY 5 and loc.Y 100, pt.Y becomes 100 - (20 + 5) = 75 and the beak
		/// sits at the bottom. Center only adds the offsets and leaves the beak side unchanged. Any
		/// other anchor uses loc unchanged.
		/// </summary>
		protected override FlyoutPanelToolForm CreateBeakFormCore(Control owner, FlyoutPanel content, Rectangle rect, Point loc, Point offset)
		{
			Point pt = loc;
			switch (this.Options.AnchorType)
			{
				case PopupToolWindowAnchor.Top:
					pt.X = pt.X + OffsetX;
					pt.Y = pt.Y - (owner.Height / 2 + OffsetY);
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Bottom;
					break;
				case PopupToolWindowAnchor.TopLeft:
					pt.X = pt.X - (owner.Width / 2 + OffsetX);
					pt.Y = pt.Y - (owner.Height / 2 + OffsetY);
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Bottom;
					break;
				case PopupToolWindowAnchor.TopRight:
					pt.X = pt.X + (owner.Width / 2 + OffsetX);
					pt.Y = pt.Y - (owner.Height / 2 + OffsetY);
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Bottom;
					break;
				case PopupToolWindowAnchor.Bottom:
					pt.X = pt.X + OffsetX;
					pt.Y = pt.Y + (owner.Height / 2 + OffsetY);
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Top;
					break;
				case PopupToolWindowAnchor.Left:
					pt.X = pt.X - (owner.Width / 2 + OffsetX);
					pt.Y = pt.Y + OffsetY;
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Right;
					break;
				case PopupToolWindowAnchor.Right:
					pt.X = pt.X + (owner.Width / 2 + OffsetX);
					pt.Y = pt.Y + OffsetY;
					this.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Left;
					break;
				case PopupToolWindowAnchor.Center:
					pt.X = pt.X + OffsetX;
					pt.Y = pt.Y + OffsetY;
					break;
			}
			BeakFlyoutPanelOptions options = new BeakFlyoutPanelOptions(pt);
			// Manual anchoring makes the form use pt directly rather than placing itself again
			// from the anchor type.
			options.AnchorType = PopupToolWindowAnchor.Manual;
			options.AnimationType = PopupToolWindowAnimation.Slide;
			options.CloseOnOuterClick = this.OptionsBeakPanel.CloseOnOuterClick;
			FlyoutInfoPanelBeakForm bf = new FlyoutInfoPanelBeakForm(owner, content, options);
			return bf;
		}
	}

	public class FlyoutInfoPanelBeakForm : FlyoutPanelBeakForm
	{
		public FlyoutInfoPanelBeakForm(Control owner, FlyoutPanel content, BeakFlyoutPanelOptions beakOptions)
			: base(owner, content, beakOptions)
		{

		}

		protected override void CreateHandle()
		{
			base.CreateHandle();
		}

		/// <summary>
		/// Left empty so the base class never corrects the window position away from the computed
		/// point.
		/// </summary>
		protected override void CheckToolWindowLocation()
		{
		}
	}
}

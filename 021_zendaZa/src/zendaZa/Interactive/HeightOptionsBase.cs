/*
 * Shared base for height options. Subclasses compute vertex heights and, when rerouting is
 * allowed, can call SetAlternativeHeight to let the user take the height from another height
 * control instead. The last chosen alternative and whether the batch question was asked persist on
 * the instance across calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using zendaZa.Messages;
using zendaZa.Interactive.Options;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using fennoNor;
using fennoNor.Extensions.Generic;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa.Interactive
{
	/// <inheritdoc cref="IHeightOptions" />
	public abstract class HeightOptionsBase : OptionsBase, IHeightOptions
	{
		/// <summary>
		/// Index of the alternative chosen last time, offered as the default next time. Reset does
		/// not clear it.
		/// </summary>
		private int _alternativeDefaultIndex = 0;
		private bool _hasPromptedDefault = false;
		public abstract bool RequiresUserInteraction { get; }

		public abstract void CalculateHeight(VertexHeightEventArgs args);
		public abstract double? CalculateHeight(Point args);
		protected HeightOptionsBase() { }

		public event Action<DraggingData> SubDraw;

		protected void SetAlternativeHeight(VertexHeightEventArgs args, bool includeCurrent)
		{
			if (!args.AllowReroute)
				return;
			string message;
			// A lone point, or one outside a queue, gets the plain prompt. Otherwise the prompt
			// shows position and total, for example 2 and 7.
			if (args.CurrentQueuePosition == null || args.QueueCountTotal == null || args.QueueCountTotal.Value <= 1)
			{
				message = CivilFunctionsMassages.HeightComponentElevationTools_TheAlternativeHeightComponentsWillBe;
			}
			else
			{
				message = string.Format(CivilFunctionsMassages.HeightComponentElevationTools_TheNextAlternativeHeightComponentsWillBeCreated, args.CurrentQueuePosition, args.QueueCountTotal);
			}

			args.DrawTemp(gl =>
			{
				gl.AddAdaptiveModesOn();
				gl.AddPoint2D(args.X, args.Y, 10);
			}, true);

			double? height = args.GetAlternativeHeight(
				args.OptionControls
					.OfType<ILineFactoryControl<IHeightOptions>>()
					.Where(h => includeCurrent || !Equals(this, h.Options))
					.Select(c => c.Copy())
					.AsReadOnly(),
				message,
				_alternativeDefaultIndex,
				out int? newDefaultIndex);

			if (height == null)
				return;

			args.Height = height.Value;
			if (newDefaultIndex != null)
				_alternativeDefaultIndex = newDefaultIndex.Value;

			if (args.QueueCountTotal != null)
			{
				// The batch question is asked at most once per instance until Reset, and only for
				// queues of more than five points. A Yes stores the height as the batch value that
				// SetHeights passes on to later points.
				if (args.QueueCountTotal.Value > 5 && !_hasPromptedDefault)
				{
					DialogResult res = garvotorMessageBox.ShowMessage(
						string.Format(CivilFunctionsMassages.HeightComponentElevationTools_ToAvoidHavingToPickThisComponentAgainFor, args.Height),
						owner: null);
					_hasPromptedDefault = true;
					if (res == DialogResult.Yes)
						args.InteractiveBatchValue = args.Height;
				}
			}

			args.ClearTempGraphics();
		}

		protected void RaiseSubDraw(DraggingData data)
		{
			if (SubDraw == null)
				return;
			SubDraw(data);
		}

		public override void Reset()
		{
			base.Reset();
			_hasPromptedDefault = false;
		}
	}
}

/*
 * Accumulates a bounding box: Init resets the extremes, AddCoord widens them, and CheckDataOk
 * rejects a box wider or taller than 1e8. InitForCorrection starts a second pass that keeps, on
 * each axis, only coordinates above half the previous maximum.
 */
using System;
using GeometrieManager;
using System.Drawing.Drawing2D;
namespace GraphicManager_TORBEDEX
{
	public class GMMinMaxTool
	{
		public double geomminx, geomminy;
		public double geommaxx, geommaxy;

		bool m_corr;
		double m_midx;
		double m_midy;
		///////////////////////////////////////////
		public GMMinMaxTool()
		{
			Init();
		}
		///////////////////////////////////////////
		public void Init()
		{
			// Starting min at MaxValue and max at MinValue lets the first AddCoord replace both.
			geomminx = double.MaxValue;
			geomminy = double.MaxValue;
			geommaxx = double.MinValue;
			geommaxy = double.MinValue;

			m_corr = false;
		}
		///////////////////////////////////////////
		public void InitForCorrection()
		{
			// The threshold is half the previous maximum, not the old box centre. For example, a
			// geommaxx of 100 gives 50, so an x of 30 is then ignored and an x of 80 is kept.
			m_midx = geommaxx / 2.0f;
			m_midy = geommaxy / 2.0f;

			geomminx = double.MaxValue;
			geomminy = double.MaxValue;
			geommaxx = double.MinValue;
			geommaxy = double.MinValue;

			m_corr = true;
		}
		///////////////////////////////////////////
		public void AddCoord(double xc, double yc)
		{
			if(m_corr)
			{
				if(xc > m_midx)
				{
					geomminx = Math.Min( geomminx, xc );
					geommaxx = Math.Max( geommaxx, xc );
				}
				if(yc > m_midy)
				{
					geomminy = Math.Min( geomminy, yc );
					geommaxy = Math.Max( geommaxy, yc );
				}
			}
			else
			{
				geomminx = Math.Min( geomminx, xc );
				geomminy = Math.Min( geomminy, yc );

				geommaxx = Math.Max( geommaxx, xc );
				geommaxy = Math.Max( geommaxy, yc );
			}
		}
		///////////////////////////////////////////
		public bool CheckDataOk()
		{
		bool data_is_ok;
		double geomWidth, geomHeight;
		bool max_w, max_h;

			// If nothing was added since the reset, MinValue minus MaxValue overflows to negative
			// infinity. Its absolute value exceeds 1e8, so the check returns false.
			geomWidth = Math.Abs(geommaxx - geomminx);
			geomHeight = Math.Abs(geommaxy - geomminy);

			if(geomWidth > 1e8) max_w = true;
			else max_w = false;

			if ( geomHeight > 1e8 ) max_h = true;
			else max_h = false;

			data_is_ok = true;

			if(max_w) data_is_ok = false;
			if(max_h) data_is_ok = false;
			
			return data_is_ok;
		}
	}
}

/*
 * Converts lengths between millimetres, tenths of a millimetre, points, inches and pixels. The
 * pixel ratio is a DPI value that the static constructor reads once from the screen device context
 * and caches in CurrentDpi. Most overloads also take an optional dpi, where 0 means "use
 * CurrentDpi". The composite overloads for rectangles, sizes, points and paddings delegate to the
 * scalar ones per component. Because CurrentDpi is publicly settable, changing it affects every
 * later conversion that passes no explicit dpi.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace DORLERIO.eForm.ImageView
{
	/// <summary>
	/// 展示単位
	/// </summary>
	public static class Unit
	{
		/// <summary>
		/// インチ⇒ミリ変換倍率
		/// </summary>
		public const double INCH_2_MILLIMETER = 25.4;

		/// <summary>
		/// インチ⇒0.1ミリ変換倍率
		/// </summary>
		public const double INCH_2_DECIMILLIMETER = 254;

		/// <summary>
		/// インチ⇒ポイント変換倍率
		/// </summary>
		public const double INCH_2_PT = 72;

		/// <summary>
		/// Shared DPI cache; the static constructor fills it before any member of the class can be
		/// used.
		/// </summary>
		private static int _currentDpi = 0;
		/// <summary>
		/// Reads a capability of a device context; here it is only asked for pixels per logical
		/// inch.
		/// </summary>
		[DllImport("gdi32.dll")]//System.Drawing.dllにGetDeviceCapsがない
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
 		/// <summary>
 		/// With a null window handle this returns the device context of the whole screen, which
 		/// must be handed back through ReleaseDC.
 		/// </summary>
 		[DllImport("user32.dll")]//System.Windows.Forms.dllにGetDC、ReleaseDCがない
		private static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
   		/// <summary>
   		/// Capability indices for horizontal (88) and vertical (90) pixels per logical inch.
   		/// </summary>
   		private readonly static int LOGPIXELSX = 88;
   		private readonly static int LOGPIXELSY = 90;
		/// <summary>
		/// Only the horizontal DPI is kept, so vertical lengths are converted with the horizontal
		/// value too.
		/// </summary>
		static Unit()
		{
			CurrentDpi = Unit.GetSystemDpi().X;
		}
	
		/// <summary>
		/// 当前的DPI
		/// </summary>
		public static int CurrentDpi
		{
			get { return Unit._currentDpi; }
			// Replaces the system value for every conversion that is called with dpi 0 or has no
			// dpi parameter.
			set { Unit._currentDpi = value; }
		}
		/// <summary>
		/// Windowsシステムに取得しているDpi値
		/// </summary>
		/// <returns></returns>
		public static Point GetSystemDpi()
		{
			Point ret = new Point();
			// The context is released further down with the same null window handle it was
			// obtained with, so it is not leaked on each call.
			IntPtr dc = Unit.GetDC(IntPtr.Zero);
			ret.X = Unit.GetDeviceCaps(dc, LOGPIXELSX);
			ret.Y = Unit.GetDeviceCaps(dc, LOGPIXELSY);
			Unit.ReleaseDC(IntPtr.Zero, dc);
			return ret;

		}

		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Rectangle Millimeter2Pixel(Rectangle rect, double scale = 1)
		{
			// rect.X * CurrentDpi is an integer product, computed before the division by the
			// double constant.
			double x1 = (rect.X * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale;
			double y1 = (rect.Y * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale;
			double w = (rect.Width * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale;
			double h = (rect.Height * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale;


			// The origin is rounded, and its rounding error is carried into the size so that the
			// far edge lands on the rounded true edge. Example at 96 DPI: X=10 and Width=20 give
			// x1=37.795 and w=75.591. Then x=38 and xd=-0.205, so width=round(75.386)=75, and
			// 38+75=113 matches round(113.386). Math.Round rounds halves to even.
			double x = Math.Round(x1);
			double y = Math.Round(y1);

			double xd = x1 - x;
			double yd = y1 - y;
			
			double width = Math.Round(w + xd);
			double height = Math.Round(h + yd);

			return new Rectangle((int)x, (int)y, (int)width, (int)height);
		}
	
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static RectangleF Millimeter2Pixel(RectangleF rect, double scale = 1)
		{
			// Float variant with no rounding, so fractional pixels are kept.
			float x = (float)((rect.X * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale);
			float y = (float)((rect.Y * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale);
			float width = (float)((rect.Width * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale);
			float height = (float)((rect.Height * Unit.CurrentDpi) / Unit.INCH_2_MILLIMETER * scale);
			return new RectangleF(x, y, width, height);
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static PointF Millimeter2Pixel(PointF point, double scale = 1)
		{
			float x = (float)(point.X * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale);
			float y = (float)(point.Y * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale);
			return new PointF(x, y);
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Point Millimeter2Pixel(Point point, double scale = 1)
		{
			// Rounds to the nearest whole pixel; halves go to the even neighbour.
			int x = (int)(Math.Round(point.X * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
			int y = (int)(Math.Round(point.Y * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
			return new Point(x, y);
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static SizeF Millimeter2Pixel(SizeF size, double scale = 1)
		{
			float w = (float)(size.Width * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale);
			float h = (float)(size.Height * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale);
			return new SizeF(w, h);
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Size Millimeter2Pixel(Size size, double scale = 1)
		{
			int w = (int)(Math.Round(size.Width * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
			int h = (int)(Math.Round(size.Height * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
			return new Size(w, h);
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int Millimeter2Pixel(int val, double scale = 1)
		{
			// Example at 96 DPI: 10 mm gives 37.795, rounded to 38.
			return (int)(Math.Round(val * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
		}
		/// <summary>
		/// ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static float Millimeter2Pixel(float val, double scale = 1)
		{
			// Unlike the float tenth-millimetre overload, this one rounds to a whole pixel even
			// though it returns float.
			return (float)(Math.Round(val * Unit.CurrentDpi / Unit.INCH_2_MILLIMETER * scale));
		}
		
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="padding"></param>
		/// <returns></returns>
		public static System.Windows.Forms.Padding Decimillimeter2Pixel(System.Windows.Forms.Padding padding, double scale = 1)
		{
			// Each side is converted on its own; the Padding constructor takes left, top, right,
			// bottom, hence the reordering.
			int top = Decimillimeter2Pixel(padding.Top, scale);
			int left = Decimillimeter2Pixel(padding.Left, scale);
			int bottom = Decimillimeter2Pixel(padding.Bottom, scale);
			int right = Decimillimeter2Pixel(padding.Right, scale);
			return new System.Windows.Forms.Padding(left, top, right, bottom);
		}

		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Rectangle Decimillimeter2Pixel(Rectangle rect, double scale = 1, float dpi = 0f)
		{
			// Each component is rounded independently, unlike Millimeter2Pixel(Rectangle), so x +
			// w can differ by one pixel from the rounded far edge. The explicit dpi is passed
			// through.
			int x = Decimillimeter2Pixel(rect.X, scale, dpi);
			int y = Decimillimeter2Pixel(rect.Y, scale, dpi);
			int w = Decimillimeter2Pixel(rect.Width, scale, dpi);
			int h = Decimillimeter2Pixel(rect.Height, scale, dpi);
			return new Rectangle(x, y, w, h);
		}

		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static RectangleF Decimillimeter2Pixel(RectangleF rect, double scale = 1, float dpi = 0f)
		{
			// Goes through the float overload, so no rounding takes place.
			float x = Decimillimeter2Pixel(rect.X, scale, dpi);
			float y = Decimillimeter2Pixel(rect.Y, scale, dpi);
			float w = Decimillimeter2Pixel(rect.Width, scale, dpi);
			float h = Decimillimeter2Pixel(rect.Height, scale, dpi);
			return new RectangleF(x, y, w, h);
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static PointF Decimillimeter2Pixel(PointF point, double scale = 1)
		{
			// No dpi parameter here, so the scalar overload always falls back to CurrentDpi.
			float x = Decimillimeter2Pixel(point.X, scale);
			float y = Decimillimeter2Pixel(point.Y, scale);
			return new PointF(x, y);
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Point Decimillimeter2Pixel(Point point, double scale = 1)
		{
			int x = Decimillimeter2Pixel(point.X, scale);
			int y = Decimillimeter2Pixel(point.Y, scale);
			return new Point(x, y);
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static SizeF Decimillimeter2Pixel(SizeF size, double scale = 1)
		{
			float w = Decimillimeter2Pixel(size.Width, scale);
			float h = Decimillimeter2Pixel(size.Height, scale);
			return new SizeF(w, h);
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Size Decimillimeter2Pixel(Size size, double scale = 1)
		{
			int w = Decimillimeter2Pixel(size.Width, scale);
			int h = Decimillimeter2Pixel(size.Height, scale);
			return new Size(w, h);
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int Decimillimeter2Pixel(int val, double scale = 1, float dpi = 0f)
		{
			// A dpi of 0 is the sentinel for CurrentDpi. Example at 96 DPI: 254 gives exactly 96
			// px, and 100 gives 37.795, rounded to 38.
			if (dpi != 0)
			{
				return (int)Math.Round(val * dpi / Unit.INCH_2_DECIMILLIMETER * scale);
			}
			else
			{
				return (int)Math.Round(val * Unit.CurrentDpi / Unit.INCH_2_DECIMILLIMETER * scale);
		}
		}
		/// <summary>
		/// 0.1ミリⅠ→ビクセル変換
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static float Decimillimeter2Pixel(float val, double scale = 1, float dpi = 0f)
		{
			if (dpi != 0)
			{
				// Same formula as the int overload, but the fraction is kept.
				return (float)(val * dpi / Unit.INCH_2_DECIMILLIMETER * scale);
			}
			else
			{
				return (float)(val * Unit.CurrentDpi / Unit.INCH_2_DECIMILLIMETER * scale);
			}
		}

		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public static Point Pixel2Decimillimeter(Point pixelPoint, double scale = 1)
		{
			// The float cast keeps the division from being an integer one. Example at 96 DPI: 48
			// px gives 0.5 * 254 = 127, whereas 48/96 in integers would give 0.
			int x = (int)Math.Round(pixelPoint.X / (float)CurrentDpi * Unit.INCH_2_DECIMILLIMETER * scale);
			int y = (int)Math.Round(pixelPoint.Y / (float)CurrentDpi * Unit.INCH_2_DECIMILLIMETER * scale);
			return new Point(x, y);
		}

		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public static PointF Pixel2Decimillimeter(PointF pixelPoint, double scale = 1, float dpi = 0f)
		{
			// Both branches compute in single precision because the constants are cast to float.
			float x = 0;
			float y = 0;
			if (dpi != 0)
			{
				// 96 px at 96 DPI give 254 tenths of a millimetre.
				x = pixelPoint.X / dpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
				y = pixelPoint.Y / dpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
			}
			else
			{
				// pixelPoint.X is a float, so dividing by the int CurrentDpi is still a floating
				// division.
				x = pixelPoint.X / CurrentDpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
				y = pixelPoint.Y / CurrentDpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
			}
			return new PointF(x, y);
		}
		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Size Pixel2Decimillimeter(Size pixelSize, double scale = 1, float dpi = 0f)
		{
			// Each dimension is rounded to a whole tenth of a millimetre by the int overload.
			int w = Pixel2Decimillimeter(pixelSize.Width, scale, dpi);
			int h = Pixel2Decimillimeter(pixelSize.Height, scale, dpi);
			return new Size(w, h);
		}

		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Size Pixel2Decimillimeter(SizeF pixelSize, double scale = 1, float dpi = 0f)
		{
			// With three arguments this resolves to the int-returning float overload, because the
			// float-returning one would still need its default bool. Passing the fourth argument
			// is what selects the unrounded result.
			int w = Pixel2Decimillimeter(pixelSize.Width, scale, dpi);
			int h = Pixel2Decimillimeter(pixelSize.Height, scale, dpi);
			return new Size(w, h);
		}

		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="pixel"></param>
		/// <returns></returns>
		public static int Pixel2Decimillimeter(int pixel, double scale = 1, float dpi = 0f)
		{
			// int / float gives a float division. Example at 300 DPI: 150 px gives 0.5 * 254 =
			// 127.
			if (dpi != 0)
			{
				return (int)Math.Round(pixel / dpi * Unit.INCH_2_DECIMILLIMETER * scale);
			}
			else
			{
				return (int)Math.Round(pixel / (float)CurrentDpi * Unit.INCH_2_DECIMILLIMETER * scale);
			}
		}


		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="pixel"></param>
		/// <returns></returns>
		public static int Pixel2Decimillimeter(float pixel, double scale = 1, float dpi = 0f)
		{
			if (dpi != 0)
			{
				return (int)Math.Round(pixel / dpi * Unit.INCH_2_DECIMILLIMETER * scale);
			}
			else
			{
				// A float pixel divided by the int CurrentDpi stays fractional until Math.Round.
				return (int)Math.Round(pixel / CurrentDpi * Unit.INCH_2_DECIMILLIMETER * scale);
			}
		}
		
		/// <summary>
		/// 画素データ→0.1ミリⅠ変換
		/// </summary>
		/// <param name="pixel"></param>
		/// <returns></returns>
		public static float Pixel2Decimillimeter(float pixel, double scale = 1, float dpi = 0, bool isOrgnalReturnValue =false)
		{
			// Returns the unrounded value; the bool parameter does not enter the formula.
			if (dpi != 0)
			{
				return pixel / dpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
			}
			else
			{
				return pixel / CurrentDpi * (float)Unit.INCH_2_DECIMILLIMETER * (float)scale;
			}
		}

		/// <summary>
		/// 画素データ→ミリⅠ変換
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static SizeF Pixel2Millimeter(SizeF size, double scale = 1)
		{
			// Here scale divides, whereas the tenth-millimetre conversions multiply by it. Example
			// at 96 DPI: 96 px with scale 2 gives 12.7 mm.
			double width = size.Width / CurrentDpi * Unit.INCH_2_MILLIMETER / scale;
			double height = size.Height / CurrentDpi * Unit.INCH_2_MILLIMETER / scale;
			return new SizeF((float)width, (float)height);
		}

		/// <summary>
		/// 画素データ→ミリⅠ変換
		/// </summary>
		/// <param name="pixel"></param>
		/// <returns></returns>
		public static float Pixel2Millimeter(float pixel, double scale = 1)
		{
			// Same inverse use of scale as the SizeF overload, with no rounding.
			return (float)(pixel / CurrentDpi * Unit.INCH_2_MILLIMETER / scale);
		}

		/// <summary>
		/// ポイント→0.1ミリⅠ変換
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public static float Pt2Decimillimeter(float point)
		{
			// There are 72 points per inch, so 12 pt gives 12 * 254 / 72 ≈ 42.33 tenths of a
			// millimetre.
			return (float)(point * Unit.INCH_2_DECIMILLIMETER / Unit.INCH_2_PT);
		}
		/// <summary>
		/// ポイント→ミリⅠ変換
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public static float Pt2Millimeter(float point)
		{
			// Example: 12 pt gives 12 * 25.4 / 72 ≈ 4.233 mm.
			return (float)(point * Unit.INCH_2_MILLIMETER / Unit.INCH_2_PT);
		}

		/// <summary>
		/// ポイント→画素データ変換
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public static float Pt2Pixel(float pt)
		{
			// A single-argument call binds here rather than to the dpi overload, because this
			// overload needs no default filled in. Example at 96 DPI: 12 pt gives 16 px.
			return (float)(pt * CurrentDpi / Unit.INCH_2_PT);
		}
		/// <summary>
		/// ポイント→画素データ変換
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public static float Pt2Pixel(float pt, float dpi = 0)
		{
			// Reached only when dpi is given explicitly; 0 still falls back to CurrentDpi.
			if (dpi != 0)
			{
				return (float)(pt * dpi / Unit.INCH_2_PT);
			}
			else
			{
			return (float)(pt * CurrentDpi / Unit.INCH_2_PT);
		}
		}
		/// <summary>
		/// インチ→画素データ変換
		/// </summary>
		/// <param name="inch"></param>
		/// <returns></returns>
		public static float Inch2Pixel(float inch)
		{
			// No rounding, so fractional pixels are returned as they are.
			return inch * CurrentDpi;
		}
	}

}

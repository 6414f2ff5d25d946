/*
 * Tests the static Unit conversions between millimetres, decimillimetres, points and pixels.
 * CurrentDpi is static state shared by every test, so SetUp saves it and TearDown puts it back.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace DORLERIO.eForm.ImageView.Tests
{
    [TestFixture]
    public class UnitTests
    {
        int _savedDpi;

        [SetUp]
        public void SetUp()
        {
            _savedDpi = Unit.CurrentDpi;
        }

        [TearDown]
        public void TearDown()
        {
            Unit.CurrentDpi = _savedDpi;
        }

        [Test]
        public void SystemDpiIsReadFromTheDisplay()
        {
            // xvfb-run -s "-dpi 96"
            Assert.AreEqual(new Point(96, 96), Unit.GetSystemDpi());
            // CurrentDpi starts out equal to the display's DPI.
            Assert.AreEqual(96, Unit.CurrentDpi);
        }

        [Test]
        public void Millimeter2PixelRectangleCarriesOriginRoundingIntoSize()
        {
            // At 254 dpi 1 mm is 10 px; scale 1.02 gives x = 10.2 and width 20.4, whose far edge
            // 30.6 rounds to 31, so the width becomes 21 and not Round(20.4) = 20.
            Unit.CurrentDpi = 254;
            Assert.AreEqual(new Rectangle(10, 10, 21, 21), Unit.Millimeter2Pixel(new Rectangle(1, 1, 2, 2), 1.02));
        }

        [Test]
        public void Decimillimeter2PixelUsesDpiArgumentOrCurrentDpi()
        {
            Unit.CurrentDpi = 96;
            // A non-zero dpi argument takes precedence: 254 decimillimetres is one inch, so 300 px
            // at 300 dpi, while 0 falls back to CurrentDpi and gives 96.
            Assert.AreEqual(300, Unit.Decimillimeter2Pixel(254, 1, 300f));
            Assert.AreEqual(96, Unit.Decimillimeter2Pixel(254, 1, 0f));
        }

        [Test]
        public void Decimillimeter2PixelPaddingKeepsEachSide()
        {
            // At 254 dpi one tenth of a millimetre is one pixel.
            Unit.CurrentDpi = 254;
            Assert.AreEqual(new Padding(1, 2, 3, 4), Unit.Decimillimeter2Pixel(new Padding(1, 2, 3, 4)));
        }

        [Test]
        public void Pixel2MillimeterDividesByScaleWhereMillimeter2PixelMultiplies()
        {
            Unit.CurrentDpi = 254;
            // At 254 dpi 1 mm is 10 px, and scale 2 doubles it to 20.
            Assert.AreEqual(20f, Unit.Millimeter2Pixel(1f, 2));
            Assert.AreEqual(1f, Unit.Pixel2Millimeter(20f, 2), 1e-5);
        }

        [Test]
        public void Pt2DecimillimeterTakesAPointAsOne72ndInch()
        {
            // 72 pt make one inch, which is 25.4 mm or 254 decimillimetres.
            Assert.AreEqual(254f, Unit.Pt2Decimillimeter(72f), 1e-4);
        }
    }
}

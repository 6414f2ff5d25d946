/*
 * Tests the toolbar's page buttons: after UpdatePageIndexUI(total pages, page number counted from
 * 1), only the moves that reach another page are enabled.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace DORLERIO.eForm.ImageView.Tests
{
    [TestFixture]
    public class ImageViewerToolBarTests
    {
        ImageViewerToolBar _toolBar;
        Form _form;

        [SetUp]
        public void SetUp()
        {
            _toolBar = new ImageViewerToolBar();
            _form = FormHost.Show(_toolBar);
        }

        [TearDown]
        public void TearDown()
        {
            _form.Dispose();
        }

        bool[] FirstPrevNextLastEnabled()
        {
            // The buttons sit in the child ToolStrip named "_toolStrip".
            ToolStrip toolStrip = (ToolStrip)_toolBar.Controls["_toolStrip"];
            return new bool[] {
                toolStrip.Items["_toolStripBtnFirstPage"].Enabled,
                toolStrip.Items["_toolStripBtnPrevPage"].Enabled,
                toolStrip.Items["_toolStripBtnNextPage"].Enabled,
                toolStrip.Items["_toolStripBtnLastPage"].Enabled };
        }

        [Test]
        public void UpdatePageIndexUIEnablesOnlyTheMovesThatExist()
        {
            _toolBar.UpdatePageIndexUI(3, 1);
            // On page 1 of 3 only Next and Last can move.
            Assert.AreEqual(new bool[] { false, false, true, true }, FirstPrevNextLastEnabled());
            _toolBar.UpdatePageIndexUI(3, 2);
            Assert.AreEqual(new bool[] { true, true, true, true }, FirstPrevNextLastEnabled());
            _toolBar.UpdatePageIndexUI(3, 3);
            Assert.AreEqual(new bool[] { true, true, false, false }, FirstPrevNextLastEnabled());
            _toolBar.UpdatePageIndexUI(1, 1);
            // With a single page no button can move.
            Assert.AreEqual(new bool[] { false, false, false, false }, FirstPrevNextLastEnabled());
        }
    }
}

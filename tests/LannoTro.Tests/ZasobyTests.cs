/*
 * Tests Zasoby.LoadImage: a known short resource name yields a 16-pixel-wide image, an unknown one
 * yields null.
 */
using lannoTro.resource;
using Xunit;

namespace LannoTro.Tests
{
    public class ZasobyTests
    {
        [Fact]
        public void LoadImage_GivesTheEmbeddedImageForAShortNameAndNullForAnUnknownOne()
        {
            using (System.Drawing.Image image = Zasoby.LoadImage("Other.remark1_16.png"))
            {
                Assert.Equal(16, image.Width);
            }
            // A missing resource must give null, not throw.
            Assert.Null(Zasoby.LoadImage("Other.noSuchImage.png"));
        }
    }
}

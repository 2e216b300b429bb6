using System.Drawing;
using System.IO;
using Xunit;

namespace CashMaker.Tests
{
    public class ImageGeneratorTests
    {
        [Fact]
        public void EveryMakeBgWritesASquareImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "cashmaker-bg.png");
            for (int i = 0; i < 80; i++)
            {
                File.Delete(file);
                if (i % 2 == 0) new ImageGenerator().MakeBg("캐시메이커", file);
                else new ImageGenerator1().MakeBg("캐시메이커", file);

                using (Image image = Image.FromFile(file))
                {
                    Assert.Equal(new Size(300, 300), image.Size);
                }
            }
        }
    }
}

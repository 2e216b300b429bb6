using System.Linq;
using CashMaker.Models;
using Xunit;

namespace CashMaker.Tests
{
    public class TemplateDataTests
    {
        /// <summary>
        /// Blocks A to E, the named ones fixed.
        /// </summary>
        internal static TemplateData Template(string fixedBlocks, string isRd = "순서랜덤")
        {
            TemplateData template = new TemplateData(null) { IsRd = isRd };
            foreach (char name in "ABCDE")
            {
                template.contentListView.Add(new TemplateContent { contentText = name.ToString(), isFix = fixedBlocks.Contains(name) });
            }
            return template;
        }

        private static string Order(TemplateData template)
        {
            return string.Concat(template.contentListView.Select(x => x.contentText));
        }

        private static TemplateContent Block(TemplateData template, string name)
        {
            return template.contentListView.First(x => x.contentText == name);
        }

        [Theory]
        [InlineData("", "D", "ABDCE")]
        [InlineData("C", "D", "ADCBE")]
        [InlineData("AB", "C", "ABCDE")]
        [InlineData("C", "C", "ABCDE")]
        public void UpMovesPastFixedBlocks(string fixedBlocks, string moved, string expected)
        {
            TemplateData template = Template(fixedBlocks);
            template.IsUpCommand.Execute(Block(template, moved));
            Assert.Equal(expected, Order(template));
        }

        [Theory]
        [InlineData("", "B", "ACBDE")]
        [InlineData("B", "A", "CBADE")]
        [InlineData("", "E", "ABCDE")]
        [InlineData("DE", "C", "ABCDE")]
        public void DownMovesPastFixedBlocks(string fixedBlocks, string moved, string expected)
        {
            TemplateData template = Template(fixedBlocks);
            template.IsDownCommand.Execute(Block(template, moved));
            Assert.Equal(expected, Order(template));
        }
    }
}

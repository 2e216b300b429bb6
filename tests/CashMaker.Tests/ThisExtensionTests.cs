using System.Collections.Generic;
using CashMaker.CustomControls;
using Xunit;

namespace CashMaker.Tests
{
    public class ThisExtensionTests
    {
        [Fact]
        public void SetMatchReplacesTheValueOfTheTemplate()
        {
            Assert.Equal("<a title=\"new\" href=\"x\">", "<a title=\"old\" href=\"x\">".SetMatch("title=\"{val}\"#\"#", "new"));
            Assert.Equal("<a title=\"5000\">", "<a title=\"old\">".SetMatch("title=\"{val}\"#\"#", "5000"));
            Assert.Equal("<a title=\"new\">", "<a title=\"old\">".SetMatch("title=\"{val}\"", "new"));
        }

        [Theory]
        [InlineData("abc日本", 5, "abc")]
        [InlineData("a-b c!", 0, "abc")]
        [InlineData("ab", 10, "ab")]
        public void CleanStrDropsPunctuationAndCutsAtTheByteWidth(string text, int cutByte, string expected)
        {
            Assert.Equal(expected, text.CleanStr(cutByte));
        }

        [Fact]
        public void CutStrKeepsPunctuationAndCutsAtTheByteWidth()
        {
            Assert.Equal("ab", "ab cd".CutStr(4));
            Assert.Equal("a-b", "a-b".CutStr());
        }

        [Fact]
        public void AttributesAreFoundByKeyContainment()
        {
            List<GAttr> attrs = new List<GAttr> { new GAttr { KeyText = "userid", ValText = "u1" }, new GAttr { KeyText = "passid", ValText = "p1" } };

            Assert.Equal("u1", attrs.GetVal("id"));
            Assert.Equal("none", attrs.GetVal("none"));

            attrs.SetAttr("id", "u2");
            Assert.Equal("id", attrs[0].KeyText);
            Assert.Equal("u2", attrs[0].ValText);
            Assert.Equal(1, attrs[0].ValCount);

            attrs.SetAttr(new[] { "new=v=w", "skipped" });
            Assert.Equal("v", attrs.GetVal("new"));
            Assert.Equal(3, attrs.Count);

            attrs.RemoveAttr("id");
            Assert.Equal(new[] { "passid", "new" }, attrs.ConvertAll(x => x.KeyText));
        }

        [Theory]
        [InlineData("http://a/b.PNG", "img3.png")]
        [InlineData("http://a/b.png?x=1", "img3.jpg")]
        public void GetFileFromUrlTakesTheExtensionFromTheEnd(string url, string expected)
        {
            Assert.Equal(expected, url.GetFileFromUrl("img", 3));
        }

        [Fact]
        public void ConvertersFallBackInsteadOfThrowing()
        {
            Assert.Equal(42, " 42 ".ToInt32());
            Assert.Equal(0, "3.5".ToInt32());
            Assert.Equal(0, ((object)null).ToInt32());
            Assert.Equal(0d, "x".ToDouble());
            Assert.False("yes".ToBoolean());
            Assert.True(" True ".ToBoolean());
            Assert.Equal("", ((object)null).ToTString());
        }
    }
}

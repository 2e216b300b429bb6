using System.Collections.ObjectModel;
using System.Linq;
using CashMaker.Models;
using CashMaker.ViewModels;
using Xunit;

namespace CashMaker.Tests
{
    public class SetTemplateViewModelTests
    {
        [Fact]
        public void CategoriesComeFromTheDataFileWithTheirKeywords()
        {
            SetTemplateViewModel page = new SetTemplateViewModel(null);
            page.GetCate(null, false);
            GCategory digital = page.RootCategory.GCategoryList.Single(x => x.Code == "1016");
            Assert.Equal("가전디지털", digital.SName);
            Assert.False(digital.IsOnlySearch);

            page.GetCate(digital, false);
            Assert.Same(digital, page.SelCategory);
            Assert.Contains(digital.GCategoryList, x => x.SName == "모니터" && x.Code == "1016" && x.IsOnlySearch);

            GCategory keyword = digital.GCategoryList[0];
            page.GetCate(digital, false);
            Assert.Same(keyword, digital.GCategoryList[0]);
            page.GetCate(digital, true);
            Assert.NotSame(keyword, digital.GCategoryList[0]);
        }

        [Fact]
        public void TheRunPostsFromTheChosenKeywordElseTheCategory()
        {
            SetTemplateViewModel page = new SetTemplateViewModel(null);
            TemplateData template = new TemplateData(null)
            {
                SelCategory1 = new GCategory { Code = "1016", SName = "가전디지털" },
                SelCategory2 = new GCategory { Code = "1016", SName = "모니터", IsOnlySearch = true },
            };
            page.templates.Add(template);

            page.init();
            Assert.Same(template.SelCategoryList1.Single(x => x.Code == "1016"), template.SelCategory1);
            Assert.Same(template.SelCategoryList2.Single(x => x.SName == "모니터"), template.SelCategory2);
            Assert.Same(template.SelCategory2, template.SelCategory);

            template.SelCategory1 = template.SelCategoryList1.Single(x => x.Code == "1012");
            Assert.Same(template.SelCategory1, template.SelCategory);
            Assert.Contains(template.SelCategoryList2, x => x.SName == "생수");
        }

        [Fact]
        public void ANewTemplateStartsOnTheFirstCategory()
        {
            SetTemplateViewModel page = new SetTemplateViewModel(null);
            page.templates.Add(new TemplateData(null));
            page.init();

            TemplateData template = page.templates[0];
            Assert.Equal("1001", template.SelCategory.Code);
            Assert.Equal(new ObservableCollection<GCategory>(page.RootCategory.GCategoryList), template.SelCategoryList1);
        }
    }
}

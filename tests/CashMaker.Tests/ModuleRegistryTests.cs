using Xunit;

namespace CashMaker.Tests
{
    public class ModuleRegistryTests
    {
        private const string SubKey = @"Software\CashMakerTests";

        [Fact]
        public void WrittenValuesReadBackAndMissingOnesGiveTheDefault()
        {
            Module_Registry.WriteRegKey(SubKey, "LoginID", "member");
            Module_Registry.WriteRegKey(SubKey, "AutoLogin", true);

            Assert.Equal("member", Module_Registry.ReadRegKey(SubKey, "LoginID", ""));
            Assert.True(bool.Parse(Module_Registry.ReadRegKey(SubKey, "AutoLogin", false).ToString()));
            Assert.Equal("default", Module_Registry.ReadRegKey(SubKey, "Missing", "default"));
            Assert.Equal(7, Module_Registry.ReadRegKey(@"Software\CashMakerTests\None", "Missing", 7));
        }
    }
}

using QuanoZa;

namespace QuanoZa.Tests
{
    public class WebView2InstallTests
    {
        [Theory]
        [InlineData("120.0.2210.61 dev", InstallType.EdgeChromiumDev)]
        [InlineData("120.0.2210.61 beta", InstallType.EdgeChromiumBeta)]
        [InlineData("121.0.2220.0 canary", InstallType.EdgeChromiumCanary)]
        [InlineData("119.0.2151.97", InstallType.WebView2)]
        [InlineData("", InstallType.NotInstalled)]
        [InlineData(null, InstallType.NotInstalled)]
        public void InstallTypeFollowsTheVersionString(string? version, InstallType expected)
        {
            Assert.Equal(expected, new InstallInfo(version!).InstallType);
        }

        [Fact]
        public void NoRuntimeOnThisMachineIsNotInstalled()
        {
            Assert.Equal(InstallType.NotInstalled, WebView2Install.GetInfo().InstallType);
        }
    }
}

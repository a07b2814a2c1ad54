/*
 * Checks workspace data derived from the 1920x1080 screen given in the class summary. It covers
 * the aspect ratio, the default workspace names in order, and the Trading workspace's horizontal
 * resolution.
 */
namespace RENBEMEX.Zeus.ExtraClasses.Tests
{
    using System.Linq;
    using System.Windows;
    using Xunit;

    /// <summary>Runs under the README's Xvfb screen of 1920x1080.</summary>
    public class WorkSpaceTests
    {
        [Fact]
        public void AspectRatioIsTheReducedScreenSize()
        {
            // 1920 and 1080 share the divisor 120, giving 16 and 9.
            Assert.Equal(new Point(16, 9), clsInitialInfo.GetAspectRatio());
        }

        [Fact]
        public void WorkSpacesAreThoseOfTheScreen()
        {
            var names = clsInitialInfo.GetSystemDefinedDefaultWorkSpace().Select(c => c.Attribute("Name").Value);
            // Assert.Equal compares in order, so the workspace sequence matters.
            Assert.Equal(new[] { "Trading", "Market Watch" }, names);
        }

        [Fact]
        public void WorkSpaceDetailsAreThoseOfTheNameOnTheScreen()
        {
            var ws = clsInitialInfo.GetSystemDefinedDefaultWorkSpaceDetails("Trading").Single();
            Assert.Equal("1920", ws.Attribute("ResolutionX").Value);
        }
    }
}

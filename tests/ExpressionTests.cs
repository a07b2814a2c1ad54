/*
 * Checks that each enumExpression member name maps to non-empty operator text, and spot-checks two
 * mappings.
 */
namespace RENBEMEX.Zeus.ExtraClasses.Tests
{
    using System;
    using Xunit;

    public class ExpressionTests
    {
        [Fact]
        public void EveryOperatorHasItsExpressionAndAnUnknownNameThrows()
        {
            foreach (clsEnum.enumExpression op in Enum.GetValues(typeof(clsEnum.enumExpression)))
                Assert.NotEqual("", clsEnum.getExpression(op.ToString()));

            Assert.Equal("<>", clsEnum.getExpression(clsEnum.enumExpression.NotEqual.ToString()));
            Assert.Equal("NOT IN", clsEnum.getExpression(clsEnum.enumExpression.NotInList.ToString()));
            // A name outside the enum throws instead of returning empty text.
            Assert.Throws<InvalidOperationException>(() => clsEnum.getExpression("Unknown"));
        }
    }
}

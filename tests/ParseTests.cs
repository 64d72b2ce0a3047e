using Xunit;

namespace IxmeLia.Tests
{
    public class ParseTests
    {
        [Fact]
        public void GetDoubleTakesEitherDecimalMark()
        {
            Assert.Equal(1.5, ParseXML.GetDouble("1,5"));
        }
    }
}

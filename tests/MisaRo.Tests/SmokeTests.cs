using Xunit;

namespace MisaRo.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void MisaRoLibLoads()
		{
			Assert.Equal("MisaRoLib", typeof(MisaRoLib.Serializer).Assembly.GetName().Name);
		}
	}
}

using Xunit;
namespace BackEnd.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal("KF_DAL", typeof(KF_DAL.DataAccess).Assembly.GetName().Name); }
    }
}

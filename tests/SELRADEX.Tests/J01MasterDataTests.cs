using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J01MasterDataTests
    {
        [Fact]
        public void J01_states_saved_are_listed()
        {
            var state = StateService.Save("WB", "West Bengal");
            Assert.NotNull(state);
            Assert.Contains(StateService.GetAll(), s => s.ID == state.ID && s.Name == "West Bengal");
        }
    }
}

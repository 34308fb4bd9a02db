using Xunit;

namespace DSM51.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowStartsResetWithTheFileInRam()
        {
            using (var board = new Board(0x74, 0x55, 0x80, 0xFE))
            {
                board.Click("DebugToggle");
                Assert.Equal("0000", board.Reg("PC"));
                Assert.Equal("07", board.Reg("SP"));
                var ram = board.Get<int[]>("RamMem");
                Assert.Equal(new[] { 0x74, 0x55, 0x80, 0xFE }, new[] { ram[0], ram[1], ram[2], ram[3] });
                Assert.Equal("RAM/ROM", board.Get<System.Windows.Forms.Label>("LPrgModeWrk").Text);
            }
        }
    }
}

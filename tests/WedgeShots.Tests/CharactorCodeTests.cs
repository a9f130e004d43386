using System.Text;
using Xunit;

namespace WedgeShots.Tests
{
    public class CharactorCodeTests
    {
        // Every driver turns the scanner's bytes into text here: UTF-8 when they are valid UTF-8,
        // otherwise Shift_JIS.
        [Fact]
        public void ScanBytesAreReadAsUtf8OrElseShiftJis()
        {
            Assert.Equal("商品A1", CharactorCodeUtil.ByteToString(Encoding.UTF8.GetBytes("商品A1")));
            Assert.Equal("商品A1", CharactorCodeUtil.ByteToString(Encoding.GetEncoding("shift_jis").GetBytes("商品A1")));
        }
    }
}

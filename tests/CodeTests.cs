/*
 * Pins the numeric codes of the protocol and connection enums: NotSupport is 0, VirtualScale is
 * 512, the remaining protocol members form a gap-free run from 256 that starts with ToledoDialog
 * and stays below VirtualScale, and the connection states are 1, 0 and -1.
 */
using System;
using System.Linq;
using Com.Obberex.Hardware.SerialScale.Interface;
using Xunit;

namespace Com.Obberex.Hardware.SerialScale.Interface.Tests
{
    public class CodeTests
    {
        [Fact]
        public void ProtocolCodes()
        {
            Assert.Equal(0, (int)SerialScaleProtocolType.NotSupport);
            Assert.Equal(512, (int)SerialScaleProtocolType.VirtualScale);
            // Enum.GetValues returns members in ascending value order, so brands[0] holds the
            // lowest code and the range comparison rules out gaps.
            var brands = Enum.GetValues(typeof(SerialScaleProtocolType)).Cast<SerialScaleProtocolType>()
                .Where(t => t != SerialScaleProtocolType.NotSupport && t != SerialScaleProtocolType.VirtualScale)
                .ToList();
            Assert.Equal(SerialScaleProtocolType.ToledoDialog, brands[0]);
            Assert.Equal(Enumerable.Range(256, brands.Count), brands.Select(t => (int)t));
            Assert.All(brands, t => Assert.True(t < SerialScaleProtocolType.VirtualScale));
        }

        [Fact]
        public void ConnectionCodes()
        {
            Assert.Equal(1, (int)SerialScaleConnectionType.Connected);
            Assert.Equal(0, (int)SerialScaleConnectionType.DisConnected);
            Assert.Equal(-1, (int)SerialScaleConnectionType.Reserved);
        }
    }
}

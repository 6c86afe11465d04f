/*
 * Checks that KVLAPI maps algorithm names to AlgorithmIDType values and back, and that anything it
 * does not know falls back to Unencrypted.
 */
using Global;
using Xunit;

namespace EKF.Tests
{
    public class KVLAPITests
    {
        [Fact]
        public void AlgorithmNamesAndIdsConvertBothWays()
        {
            // Each name must survive the round trip unchanged.
            foreach (string name in new[] { "AES-256", "AES-128", "DES", "URC4" })
            {
                Assert.Equal(name, KVLAPI.AlgorithmIDTypeToString(KVLAPI.StringToAlgorithmIDType(name)));
            }
            // A lower-case name is accepted too.
            Assert.Equal(AlgorithmIDType.AlgorithmIDType_AES128, KVLAPI.StringToAlgorithmIDType("aes-128"));
            Assert.Equal(AlgorithmIDType.AlgorithmIDType_DES, KVLAPI.StringToAlgorithmIDType("DES"));
        }

        [Fact]
        public void UnknownAlgorithmIsUnencrypted()
        {
            // Null, an unlisted name such as "3DES", and an id cast from a raw number all map to
            // Unencrypted.
            Assert.Equal(AlgorithmIDType.AlgorithmIDType_Unencrypted, KVLAPI.StringToAlgorithmIDType(null));
            Assert.Equal(AlgorithmIDType.AlgorithmIDType_Unencrypted, KVLAPI.StringToAlgorithmIDType("3DES"));
            Assert.Equal("Unencrypted", KVLAPI.AlgorithmIDTypeToString((AlgorithmIDType)0x99));
        }
    }
}

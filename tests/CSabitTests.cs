/*
 * Checks CSabit against the current user's registry and against fixed expected outputs; the
 * registry tests write real values, so they change the id and kod stored on the machine.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace DALTEVIA.Tests
{
    public class CSabitTests
    {
        [Fact]
        public void GetMacListAddressGuidMakesIdOnceAndKeepsIt()
        {
            // Deleting the stored id first, without throwing if it is absent, forces a new one, so
            // the next calls test that it is kept.
            Registry.CurrentUser.CreateSubKey("Software\\TELVENOR\\DALTEVIA").DeleteValue("id", false);
            string id = CSabit.GetMacListAddressGuid();
            // Throws, failing the test, unless the id is a GUID string.
            Guid.Parse(id);
            Assert.Equal(id, CSabit.RegOku("id"));
            Assert.Equal(id, CSabit.GetMacListAddressGuid());
        }

        [Fact]
        public void RegOkuReadsWhatRegyazStored()
        {
            Assert.True(CSabit.Regyaz("kod", "FT-0001"));
            Assert.Equal("FT-0001", CSabit.RegOku("kod"));
            // An unknown name reads back as an empty string, not null.
            Assert.Equal("", CSabit.RegOku(Guid.NewGuid().ToString()));
        }

        [Theory]
        [InlineData("ABC-009", "ABC-010")]
        [InlineData("FT2023-0999", "FT2023-1000")]
        [InlineData("A99", "A100")]
        [InlineData("FT 0001", "FT 0002")]
        [InlineData("ABC", "ABC0")]
        public void KodArtirCountsUpTheEndingNumber(string kod, string sonraki)
        {
            // The trailing digits grow by one and keep their width unless they overflow, e.g. 009
            // becomes 010 but 99 becomes 100; a code without digits gains a 0.
            Assert.Equal(sonraki, CSabit.KodArtir(kod));
        }

        [Fact]
        public void EncryptMatchesOpensslDesEdeUnderMd5OfKey()
        {
            // printf 'Şifre' | openssl enc -des-ede -K $(printf 'ENCRYPTION_KEY_PLACEHOLDER' | md5sum | cut -d' ' -f1) -nosalt -base64
            Assert.Equal("/gch93LCByg=", CSabit.Encrypt("Şifre"));
        }
    }
}

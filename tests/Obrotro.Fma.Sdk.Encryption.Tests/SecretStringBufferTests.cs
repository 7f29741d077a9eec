/*
 * Checks SecretStringBuffer, which keeps a secret in a char array, converts it to and from
 * SecureString and zeroes the array on Dispose unless RelinquishBuffer has handed it to the
 * caller. It also checks that ToBase64EncodedString fills a buffer with exactly the Base64 text of
 * the given bytes.
 */
using System;
using System.Net;
using System.Security;
using Xunit;

namespace Obrotro.Fma.Sdk.Encryption.Tests
{
    public class SecretStringBufferTests
    {
        [Fact]
        public void APasswordMakesTheRoundTripAndIsWipedOnDispose()
        {
            var secure = new NetworkCredential(string.Empty, "s3cr3t!").SecurePassword;
            char[] password;
            using (var buffer = SecretStringBuffer.FromSecureString(secure))
            {
                // The array reference is kept so it can be checked after the using block disposes
                // the buffer.
                password = buffer.Password;
                Assert.Equal("s3cr3t!", new string(password));
                Assert.Equal("s3cr3t!", new NetworkCredential(string.Empty, buffer.AsSecureString).Password);
            }

            // Dispose overwrote every character of the same array with '\0'.
            Assert.All(password, c => Assert.Equal('\0', c));
        }

        [Fact]
        public void ANullSecureStringGivesAnEmptyBuffer()
        {
            using (var buffer = SecretStringBuffer.FromSecureString(null))
            {
                Assert.Null(buffer.Password);
                Assert.Null(buffer.AsSecureString);
            }
        }

        [Fact]
        public void ARelinquishedBufferIsNotWiped()
        {
            var chars = "keep".ToCharArray();
            var buffer = new SecretStringBuffer(chars);

            // RelinquishBuffer returns the very same array and drops the buffer's hold on it, so
            // the later Dispose leaves it intact and GetBuffer gives null.
            Assert.Same(chars, buffer.RelinquishBuffer());
            buffer.Dispose();

            Assert.Equal("keep", new string(chars));
            Assert.Null(buffer.GetBuffer());
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void Base64FillsABufferOfExactlyTheEncodedLength(int byteCount)
        {
            var bytes = new byte[byteCount];
            // Seeded with the byte count, so each case gets the same bytes on every run.
            new Random(byteCount).NextBytes(bytes);

            using (var buffer = SecretStringBuffer.ToBase64EncodedString(bytes))
            {
                Assert.Equal(Convert.ToBase64String(bytes), new string(buffer.GetBuffer()));
            }
        }
    }
}

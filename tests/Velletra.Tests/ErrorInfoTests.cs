/*
 * Checks ErrorInfo two ways. One test writes two records in sequence to one stream and reads them
 * back. The other shows how building one from a message and an HTTP status fills in its code.
 */
using System.IO;
using Velletra.Base.Net;
using Velletra.Comm.Comm.RestApi;
using Xunit;

namespace Velletra.Tests
{
    public class ErrorInfoTests
    {
        [Fact]
        public void WritesAndReadsItselfThroughTheBinaryStream()
        {
            var stream = new MemoryStream();
            new ErrorInfo("NotFound", "no such room") { status = 404 }.Write(new BinaryStreamWriter(stream));
            // Null code and message are written and come back as empty strings.
            new ErrorInfo { status = 500, code = null, message = null }.Write(new BinaryStreamWriter(stream));
            stream.Position = 0;

            var first = new ErrorInfo();
            first.Read(new BinaryStreamReader(stream));
            var second = new ErrorInfo();
            second.Read(new BinaryStreamReader(stream));

            Assert.Equal((404, "NotFound", "no such room"), (first.status, first.code, first.message));
            Assert.Equal((500, "", ""), (second.status, second.code, second.message));
            // The two reads consume exactly the bytes the two writes produced.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Theory]
        [InlineData(503, "ServerError (503)")]
        [InlineData(404, "ClientError (404)")]
        [InlineData(302, "Redirect (302)")]
        [InlineData(204, "Success? (204)")]
        [InlineData(0, "CommunicationsError (0)")]
        public void MapsAnHttpStatusToItsCode(int status, string code)
        {
            // The code is the class of status named by the tested values, followed by the number
            // in brackets. Status 0 gives CommunicationsError.
            var error = new ErrorInfo("request failed", status);

            Assert.Equal((status, code, "request failed"), (error.status, error.code, error.Message));
        }
    }
}

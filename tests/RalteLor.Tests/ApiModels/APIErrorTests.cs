/*
 * Checks that an APIError built from an ErrorType reports IsError for every type tested except
 * None, takes its Message from the Definitions text table, and, when given an exception message,
 * appends that message after a colon.
 */
using RalteLor.API.Models.Common.Errors;
using Xunit;
using static RalteLor.API.Models.Common.Errors.Definitions;

namespace RalteLor.Tests.ApiModels
{
    public class APIErrorTests
    {
        [Fact]
        public void An_error_type_is_an_error_with_its_message_text()
        {
            var error = new APIError(ErrorType.WrongPassword);

            Assert.True(error.IsError);
            Assert.Equal(ErrorType.WrongPassword, error.Type);
            Assert.Equal("Wrong password", error.Message);
        }

        [Fact]
        public void None_is_no_error()
        {
            Assert.False(new APIError(ErrorType.None).IsError);
        }

        [Fact]
        public void The_exception_form_appends_the_message_after_a_colon()
        {
            var error = new APIError(ErrorType.ErrorCaught, "timeout");

            Assert.True(error.IsError);
            // The expected text is built from the table rather than written out, so this test pins
            // only the ": timeout" suffix and not the wording of the ErrorCaught message.
            Assert.Equal(MessageText[ErrorType.ErrorCaught] + ": timeout", error.Message);
        }
    }
}

/*
 * Response types for account calls. Login returns a token with profile and VIP details; Signup,
 * ForgotPassword and Update carry only a ReturnCode and Message.
 */
namespace garleTix.Models
{
    public class Login
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        /// <summary>
        /// VIP status arrives as a string id plus a name, not as a number.
        /// </summary>
        public string VIPStatusId { get; set; }
        public string VIPStatusName { get; set; }
    }

    public class Signup
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
    }

    public class ForgotPassword
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
    }

    public class Update
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
    }
}

/*
 * Request bodies for account calls: account creation, login or password reset, password change,
 * and profile update with document images. Every one carries a Language string, and all but
 * LoginCreateRequest also carry a Token.
 */
using System.Collections.Generic;

namespace garleTix.Models.Request
{
    public class LoginCreateRequest
    {
        public string Language { get; set; }
        public int SootType { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The citizenship flag is a string, not a bool; LoginUpdateRequest names the same field
        /// IsCitizens.
        /// </summary>
        public string IsTcCitizen { get; set; }
        public string TcNo { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNo { get; set; }
        public string VIPReferenceNo { get; set; }
    }

    public class GetLoginRequest
    {
        public string Language { get; set; }
        public string Token { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string IsForgotPassword { get; set; }
        /// <summary>
        /// Param1 to Param4 are free strings whose meaning is not fixed by this type.
        /// </summary>
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
    }

    public class LoginPasswordRequest
    {
        public string Language { get; set; }
        public string Token { get; set; }
        public string Email { get; set; }
        public string NewPassword { get; set; }
        /// <summary>
        /// The new password is sent twice, and nothing in this type compares the two.
        /// </summary>
        public string NewPasswordReply { get; set; }
    }

    public class LoginUpdateRequest
    {
        public string Language { get; set; }
        public string Token { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Telephone { get; set; }
        public string IsCitizens { get; set; }
        public string TcNo { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNo { get; set; }
        public string VIPReferenceNo { get; set; }
        /// <summary>
        /// Starts empty, so documents can be added without creating the list first.
        /// </summary>
        public List<DocumentInfo> Documents { get; set; } = new List<DocumentInfo>();
    }

    public class DocumentInfo
    {
        public int DocumentId { get; set; }
        public int DocumentTypeId { get; set; }
        /// <summary>
        /// Raw image bytes held in memory, so a request grows with the size of every attached
        /// document.
        /// </summary>
        public byte[] DocumentIMGArray { get; set; }
    }
}

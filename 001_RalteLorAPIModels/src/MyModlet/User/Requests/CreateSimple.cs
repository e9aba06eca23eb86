using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>
	/// A reduced form of Create that leaves out time zone, address and type fields.
	/// </summary>
	public class CreateSimple
	{
		/// <summary>Gets or sets the Customer's Registration Key.</summary>
		///
		/// <value>The Customer's Registration key.</value>
		[JsonRequired]
		[JsonProperty("registrationKey")]
		public string RegistrationKey { get; set; }

		/// <summary>Gets or sets the CustomerUser's EmailAddress.</summary>
		///
		/// <value>The CustomerUser's email address.</value>
		[JsonRequired]
		[JsonProperty("emailAddress")]
		public string EmailAddress { get; set; }

		/// <summary>Gets or sets the password of the CustomerUser.</summary>
		///
		/// <value>The password.</value>
		[JsonRequired]
		[JsonProperty("password")]
		public string Password { get; set; }

		/// <summary>Gets or sets the CustomerUser's first name.</summary>
		///
		/// <value>The CustomerUser's first name.</value>
		[JsonRequired]
		[JsonProperty("firstName")]
		public string FirstName { get; set; }

		/// <summary>Gets or sets the CustomerUser's last name.</summary>
		///
		/// <value>The CustomerUser's last name.</value>
		[JsonRequired]
		[JsonProperty("lastName")]
		public string LastName { get; set; }

		/// <summary>Gets or sets the CustomerUser's UserRole within the company.</summary>
		///
		/// <value>The CustomerUser's UserRole.</value>
		[JsonRequired]
		[JsonProperty("userRole")]
		public string UserRole { get; set; }
	}
}

using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>
	/// Account creation request, with full address and classification data.
	/// </summary>
	public class Create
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

		/// <summary>Gets or sets the CustomerUser's TimeZone.</summary>
		///
		/// <value>The CustomerUser's TimeZone.</value>
		[JsonRequired]
		[JsonProperty("timeZone")]
		public string TimeZone { get; set; }

		/// <summary>Gets or sets the CustomerUser's ProgramName</summary>
		///
		/// <value>The CustomerUser's ProgramName.</value>
		[JsonProperty("programName")]
		public string ProgramName { get; set; }

		/// <summary>Gets or sets the CustomerUser's company name.</summary>
		///
		/// <value>The CustomerUser's company name.</value>
		[JsonProperty("companyName")]
		public string CompanyName { get; set; }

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

		/// <summary>Gets or sets the CustomerUser's address street address.</summary>
		///
		/// <value>The CustomerUser's address street address.</value>
		[JsonRequired]
		[JsonProperty("street")]
		public string Street { get; set; }

		/// <summary>Gets or sets the CustomerUser's address apartment or suite.</summary>
		///
		/// <value>The CustomerUser's address apartment or suite.</value>
		[JsonProperty("aptOrSuite")]
		public string AptOrSuite { get; set; }

		/// <summary>Gets or sets the CustomerUser's address city.</summary>
		///
		/// <value>The CustomerUser's address city.</value>
		[JsonRequired]
		[JsonProperty("city")]
		public string City { get; set; }

		/// <summary>Gets or sets the CustomerUser's address state.</summary>
		///
		/// <value>The CustomerUser's address state.</value>
		[JsonRequired]
		[JsonProperty("state")]
		public string State { get; set; }

		/// <summary>Gets or sets the CustomerUser's address country.</summary>
		///
		/// <value>The CustomerUser's address country.</value>
		[JsonProperty("country")]
		public string Country { get; set; }

		/// <summary>Gets or sets the CustomerUser's address zip code.</summary>
		///
		/// <value>The CustomerUser's address zip code.</value>
		[JsonRequired]
		[JsonProperty("zipCode")]
		public string ZipCode { get; set; }

		/// <summary>Gets or sets the CustomerUser's UserType.</summary>
		///
		/// <value>The CustomerUser's UserType.</value>
		[JsonRequired]
		[JsonProperty("userType")]
		public string UserType { get; set; }

		/// <summary>Gets or sets the CustomerUser's CompanyType within the company.</summary>
		///
		/// <value>The CustomerUser's CompanyType.</value>
		[JsonRequired]
		[JsonProperty("companyType")]
		public string CompanyType { get; set; }
	}
}

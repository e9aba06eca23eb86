/*
 * Empty request type that declares no members to send.
 */
using RalteLor.API.Models.Dalbera.Infrastructure;

namespace RalteLor.API.Models.Dalbera.Auth.Requests
{
	public class InitializeOAuthClient
	{
	}
}

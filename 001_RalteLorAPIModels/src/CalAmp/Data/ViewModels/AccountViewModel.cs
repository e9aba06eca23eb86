/*
 * Has no members, so Json.NET discards every member of an "account" object here.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.ViewModels
{
    public class AccountViewModel
    {
    }
}

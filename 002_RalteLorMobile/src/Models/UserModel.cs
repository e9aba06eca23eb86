/*
 * Holds login fields loaded from app properties and reports whether a stored token is still valid.
 * InitializeFromMemory copies three stored values into the public fields. IsLoggedIn reads the
 * token and its expiry from the same store on every call, so it reflects the current store and
 * nothing cached here.
 */
using System;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Services;

namespace RalteLor.Mobile.Models
{
    public class UserModel
    {
        public string Username;
        public string Password;
        public string ProgramName;

        public bool IsLoggedIn
        {
            get
            {
                var hasToken = (string)AppProperties.GetProperty( AppPropertyTypeNames.MyModletToken );
                object tempDate = AppProperties.GetProperty( AppPropertyTypeNames.MyModletTokenExpires );
                // If the stored expiry is not a boxed DateTime, the cast throws
                // InvalidCastException; the catch logs it and the getter returns false.
                try
                {
                    // check for an expiration time
                    if ( hasToken != null && tempDate != null &&
                        (DateTime)tempDate > DateTime.UtcNow )
                    {
                        return true;
                    }
                }
                catch ( Exception e )
                {
                    Console.WriteLine( "Error -- UserModel -- Parse Expiration into Date error -- " + e.Message );
                }

                return false;
            }
        }

        public void InitializeFromMemory()
        {
            Username = ( string )AppProperties.GetProperty( AppPropertyTypeNames.Username );
            Password = ( string )AppProperties.GetProperty( AppPropertyTypeNames.Password );
            ProgramName = ( string )AppProperties.GetProperty( AppPropertyTypeNames.ProgramName );
        }
    }
}

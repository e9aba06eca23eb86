/*
 * Declares a generic ICloneable<T>, distinct from the non-generic System.ICloneable, and a
 * read-only ownership record for a modlet whose Clone returns the same interface type.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public interface ICloneable<T>
    {
        T Clone();
    }

    public interface IWifiModletOwnershipInfo : ICloneable<IWifiModletOwnershipInfo>
    {

        string ModletMac { get; }
        int ModletId { get; }

        string CompanyKey { get; }
        int UserId { get; }
        int DongleId { get; }

        string DongleMac { get; }

        string RemoteMac { get; }

        string TimezoneInfoIdString { get; }

    }
}

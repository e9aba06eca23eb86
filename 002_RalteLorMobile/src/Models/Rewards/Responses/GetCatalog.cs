/*
 * Catalog response type with no members beyond those of Catalog.
 */
namespace RalteLor.Mobile.Models.Rewards.Responses
{
    public class GetCatalog : Catalog
    {
    }
}

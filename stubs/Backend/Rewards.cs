// Stand-in for the RalteLor rewards API: catalog, summary, activity list and
// redemption, in the app's own shapes (RalteLor.Mobile.Models.Rewards), plus the catalog's images.
using RalteLor.Mobile.Models.Rewards;
using RedeemReply = RalteLor.Mobile.Models.Rewards.Responses.Redeem;
using SummaryReply = RalteLor.Mobile.Models.Rewards.Responses.GetRewardsSummary;

namespace Backend;

internal static partial class Api
{
    /// <summary>A tiny blue PNG served for every catalog image_url.</summary>
    private const string ImagePng = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAADCAIAAAA7ljmRAAAAEElEQVR42mPQazsIRww4OQBORBF9PcVxxwAAAABJRU5ErkJggg==";

    private const int PointsPerDollar = 1000;

    private static void MapRewards(WebApplication app, BackendState s)
    {
        Plain(app, s, "GET", "/api/catalog/mobile", c => CatalogFor(c));
        Plain(app, s, "GET", "/api/summary", c => c.Account == null ? new SummaryReply() : Summary(c.Account));
        Plain(app, s, "GET", "/api/activity/getAll", c => c.Account?.Activities.OrderByDescending(x => x.Date).ToList() ?? new List<Activity>());
        Plain(app, s, "POST", "/api/redeem", Redeem);
        app.MapGet("/img/{name}", (RequestDelegate)(async http =>
        {
            http.Response.ContentType = "image/png";
            await http.Response.Body.WriteAsync(Convert.FromBase64String(ImagePng));
        }));
    }

    /// <summary>R-1: the seeded catalog with image URLs made absolute on this server (empty lists when logged out).</summary>
    private static Catalog CatalogFor(Call c)
    {
        if (c.Account == null)
        {
            return new Catalog { GiftCards = new(), DonationOffers = new(), LocalDeals = new() };
        }
        List<Brand> Copy(List<Brand> brands, bool local) => (brands ?? new()).Select(b => new Brand
        {
            Name = b.Name,
            Description = b.Description,
            LongDescription = b.LongDescription,
            ImageUrl = b.ImageUrl != null && b.ImageUrl.StartsWith('/') ? c.BaseUrl + b.ImageUrl : b.ImageUrl,
            Rewards = b.Rewards,
            IsLocalDeal = local
        }).ToList();
        var catalog = c.State.Catalog;
        return new Catalog
        {
            GiftCards = Copy(catalog.GiftCards, false),
            DonationOffers = Copy(catalog.DonationOffers, false),
            LocalDeals = Copy(catalog.LocalDeals, true)
        };
    }

    private static SummaryReply Summary(Account a)
    {
        var latest = a.Activities.OrderByDescending(x => x.Date).FirstOrDefault();
        return new SummaryReply
        {
            FirstName = a.FirstName,
            PointsLabelName = a.RewardsProgram?.RewardsPointsBrandName ?? "Points",
            TotalPoints = a.Points,
            LatestActivity = latest,
            ProgressBar = new ProgressBar
            {
                Type = "points",
                MilestoneLabels = new List<string> { "0", "10k", "25k", "50k" },
                ProgressLevel = Math.Min(1, a.Points / 50000.0)
            }
        };
    }

    /// <summary>
    /// finds the offer by SKU and prices it from the catalog (a deal costs its points_price,
    /// anything else its dollar value at 1,000 points per dollar; a variable card's amount arrives
    /// in cents). Checks the re-entered password and the balance, then deducts and records it.
    /// </summary>
    private static RedeemReply Redeem(Call c)
    {
        var a = c.Account;
        var body = c.Body;
        string sku = body.Str("offerName");
        var brand = new[] { c.State.Catalog.GiftCards, c.State.Catalog.DonationOffers, c.State.Catalog.LocalDeals }
            .Where(l => l != null).SelectMany(l => l).FirstOrDefault(b => b.Rewards?.Any(r => r.Sku == sku) == true);
        var reward = brand?.Rewards.First(r => r.Sku == sku);
        bool variable = reward != null && (reward.IsVariable || reward.UnitPrice < 0);
        double cents = variable ? body.Num("amount") ?? 0 : reward?.UnitPrice ?? 0;
        bool deal = reward != null && reward.PointsPrice > 0 && reward.PointsPrice != reward.UnitPrice * 10;
        int cost = deal ? (int)reward.PointsPrice : (int)Math.Round(cents / 100 * PointsPerDollar);
        string pointsName = a?.RewardsProgram?.RewardsPointsBrandName ?? "points";
        string error = null;
        if (a == null)
        {
            error = "Your session has ended. Please log in again.";
        }
        else if (body.Str("password") != a.Password)
        {
            error = "The password you entered is incorrect.";
        }
        else if (reward == null || !reward.Available)
        {
            error = "This reward is not available.";
        }
        else if (variable && (cents < reward.MinPrice || cents > reward.MaxPrice || (reward.Denomination > 0 && (cents - reward.MinPrice) % reward.Denomination != 0)))
        {
            error = $"Please choose an amount between ${reward.MinPrice / 100:0} and ${reward.MaxPrice / 100:0}.";
        }
        else if (cost > a.Points)
        {
            error = $"You do not have enough {pointsName} for this reward: it needs {cost:n0} and you have {a.Points:n0}.";
        }
        if (error != null)
        {
            return new RedeemReply { IsSuccess = false, Status = "FAILED", Message = error, ErrorMessage = error, CreatedAt = c.Now };
        }

        string email = string.IsNullOrWhiteSpace(body.Str("deliveryEmail")) ? a.Email : body.Str("deliveryEmail").Trim();
        string order = $"RA{c.Now:yyMMdd}-{c.State.NextId()}";
        double dollars = cents / 100;
        string description = $"{brand.Name} ${dollars:0.##}";
        a.Points -= cost;
        a.Activities.Add(new Activity
        {
            Id = c.State.NextId(),
            Email = a.Email,
            Date = c.Now,
            ActivityType = "Redeem",
            ActivityDescription = description,
            Points = -cost
        });
        string code = order.Replace("-", "");
        return new RedeemReply
        {
            AmountCharged = new ChargeAmount { CurrencyCode = "USD", Total = dollars, Value = dollars },
            CreatedAt = c.Now,
            Denomination = new CurrencyDenomination { CurrencyCode = "USD", Value = dollars },
            Message = $"{description} is on its way to {email}. {cost:n0} {pointsName} were used.",
            ReferenceOrderID = order,
            Recipient = new OrderPersona { FirstName = a.FirstName, LastName = a.LastName, Email = email, UserId = a.UserId },
            Reward = new Confirmation
            {
                Credentials = new CredentialSummary { RedemptionUrl = c.BaseUrl + "/img/redeem.png", SecretCode = code },
                RedemptionInstructions = "Show this code at checkout or enter it online."
            },
            RewardName = brand.Name,
            Status = "COMPLETE",
            UtId = sku,
            IsSuccess = true
        };
    }
}

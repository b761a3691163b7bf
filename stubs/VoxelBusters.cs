// Stand-in for the native billing and game-services plug-in (VoxelBusters.NativePlugins and
// VoxelBusters.Utility), with no store or game server. The store answers unpaid: a purchase fails
// and nothing is owned unless a test marks it. Game services sign the local user in and keep
// reported scores in memory. Not the real plug-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VoxelBusters.Utility
{
    public static class StringExtensions
    {
        public static string GetPrintableString(this string value) { return value ?? "null"; }
    }
}

namespace VoxelBusters.NativePlugins
{
    public enum eBillingTransactionState { PURCHASED, FAILED }

    public enum eBillingTransactionVerificationState { SUCCESS, FAILED }

    public enum eLeaderboardTimeScope { ALL_TIME }

    public class BillingProduct
    {
        internal readonly string identifier;
        readonly string productName;

        public BillingProduct(string identifier, string name)
        {
            this.identifier = identifier;
            productName = name;
        }

        public override string ToString() { return "BillingProduct: " + identifier + " (" + productName + ")"; }
    }

    public class BillingTransaction
    {
        public string ProductIdentifier { get; internal set; }
        public string TransactionIdentifier { get; internal set; }
        public string TransactionReceipt { get; internal set; }
        public string Error { get; internal set; }
        public DateTime TransactionDateUTC { get; internal set; }
        public DateTime TransactionDateLocal { get; internal set; }
        public eBillingTransactionState TransactionState { get; internal set; }
        public eBillingTransactionVerificationState VerificationState { get; internal set; }
    }

    public delegate void BillingProductsRequestCompletion(BillingProduct[] products, string error);
    public delegate void BillingPurchaseCompletion(BillingTransaction transaction);
    public delegate void BillingRestoreCompletion(BillingTransaction[] transactions, string error);

    public class Billing
    {
        readonly HashSet<string> owned = new HashSet<string>();

        public static event BillingProductsRequestCompletion DidFinishRequestForBillingProductsEvent;
        public static event BillingPurchaseCompletion DidFinishProductPurchaseEvent;
        public static event BillingRestoreCompletion DidFinishRestoringPurchasesEvent;

        internal static void Forget()
        {
            DidFinishRequestForBillingProductsEvent = null;
            DidFinishProductPurchaseEvent = null;
            DidFinishRestoringPurchasesEvent = null;
        }

        /// <summary>
        /// Answers at once, inside the call, with the products exactly as passed and no error. The
        /// real plug-in answers later with what the store lists.
        /// </summary>
        public void RequestForBillingProducts(BillingProduct[] products) { DidFinishRequestForBillingProductsEvent?.Invoke(products, null); }

        public bool IsProductPurchased(BillingProduct product) { return owned.Contains(product.identifier); }

        /// <summary>For tests only: the store counts the product as owned.</summary>
        public void MarkPurchasedForTest(BillingProduct product) { owned.Add(product.identifier); }

        /// <summary>The unpaid store never completes a purchase.</summary>
        public void BuyProduct(BillingProduct product)
        {
            Console.WriteLine("[store] purchase of " + product.identifier + " not completed: unpaid");
            DateTime now = DateTime.UtcNow;
            DidFinishProductPurchaseEvent?.Invoke(new BillingTransaction
            {
                ProductIdentifier = product.identifier,
                TransactionDateUTC = now,
                TransactionDateLocal = now.ToLocalTime(),
                TransactionState = eBillingTransactionState.FAILED,
                VerificationState = eBillingTransactionVerificationState.FAILED,
                Error = "The purchase was not completed."
            });
        }

        /// <summary>
        /// Always reports no transactions, even for products marked owned for a test.
        /// </summary>
        public void RestoreCompletedTransactions() { DidFinishRestoringPurchasesEvent?.Invoke(new BillingTransaction[0], null); }
    }

    public class LocalUser
    {
        public bool IsAuthenticated { get; private set; }

        public void Authenticate(Action<bool, string> onCompletion)
        {
            // Signs in at once and always succeeds, using no account or network.
            IsAuthenticated = true;
            onCompletion(true, null);
        }

        public override string ToString() { return "LocalUser: Player, authenticated " + IsAuthenticated; }
    }

    public class Leaderboard
    {
        public int MaxResults { get; set; }
    }

    public class GameServices
    {
        readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public LocalUser LocalUser { get; } = new LocalUser();

        public bool IsAvailable() { return true; }

        public Leaderboard CreateLeaderboardWithGlobalID(string globalID)
        {
            Console.WriteLine("[game services] leaderboard " + globalID + " created");
            return new Leaderboard();
        }

        /// <summary>
        /// Scores are only kept in this instance's memory and never sent anywhere. They are lost
        /// when NPBinding.Forget makes a new GameServices.
        /// </summary>
        public void ReportScoreWithGlobalID(string globalID, long score, Action<bool, string> onCompletion)
        {
            if (!scores.ContainsKey(globalID)) scores[globalID] = new List<long>();
            scores[globalID].Add(score);
            onCompletion(true, null);
        }

        public void ShowLeaderboardUIWithGlobalID(string globalID, eLeaderboardTimeScope timeScope, Action<string> onCompletion)
        {
            List<long> kept = scores.TryGetValue(globalID, out List<long> list) ? list : new List<long>();
            Console.WriteLine("[game services] leaderboard " + globalID + ": " + (kept.Count == 0 ? "no scores" : string.Join(", ", kept.OrderByDescending(s => s))));
            onCompletion(null);
        }

        public void ShowAchievementsUI(Action<string> onCompletion)
        {
            Console.WriteLine("[game services] achievements: " + (progress.Count == 0 ? "none" : string.Join(", ", progress.Select(p => p.Key + " " + p.Value + "%"))));
            onCompletion(null);
        }

        /// <summary>No achievement here is set up with steps, so each completes in one.</summary>
        public int GetNoOfStepsForCompletingAchievement(string globalID) { return 1; }

        public void ReportProgressWithGlobalID(string globalID, double percentage, Action<bool, string> onCompletion)
        {
            progress[globalID] = percentage;
            onCompletion(true, null);
        }
    }

    public static class NPBinding
    {
        public static Billing Billing { get; private set; } = new Billing();
        public static GameServices GameServices { get; private set; } = new GameServices();

        internal static void Forget()
        {
            Billing = new Billing();
            GameServices = new GameServices();
            VoxelBusters.NativePlugins.Billing.Forget();
            NPSettings.Billing.Products = new BillingProduct[0];
        }
    }

    public class BillingSettings
    {
        public BillingProduct[] Products { get; set; } = new BillingProduct[0];
    }

    /// <summary>The game's plug-in settings; the host sets the products that the store sells.</summary>
    public static class NPSettings
    {
        public static BillingSettings Billing { get; } = new BillingSettings();
    }
}

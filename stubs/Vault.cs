// Stand-in for the game backend: the vault and partner pay. Each user's vault keeps coins, items and
// a history of its changes, which ReadHistory lists newest first. Buy charges for each item the int
// property "PriceCoins" of the object in the table "PayVaultItems" whose key is the item key (stored
// beforehand through CreateObjects). An item's properties are those of its payload. Provider payments
// answer unpaid: PaymentInfo gives a "paymentId" that UsePaymentInfo refuses until a test calls
// MarkPaymentPaid; then the payment's items go into the vault. Partner pay keeps each user's tag and
// the count triggered for each key, and pays nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;
using BigDBObject = PlayerIOClient.Internal.PlayerIOChannel.BigDBObject;
using VaultContents = PlayerIOClient.Internal.BackendChannel.VaultContents;
using PayVaultHistoryEntry = PlayerIOClient.Internal.BackendChannel.PayVaultHistoryEntry;
using VaultItem = PlayerIOClient.Internal.BackendChannel.VaultItem;
using ObjectProperty = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        public const string PayVaultItems = "PayVaultItems";

        private class Vault
        {
            public int Version, Coins, LastItem;
            public readonly List<VaultItem> Items = new List<VaultItem>();
            public readonly List<PayVaultHistoryEntry> History = new List<PayVaultHistoryEntry>();
        }

        private class Payment
        {
            public string UserId;
            public List<PlayerIO.IncStoreItem> Items;
            public bool Paid, Used;
        }

        private readonly Dictionary<string, Vault> vaults = new Dictionary<string, Vault>();
        private readonly Dictionary<string, Payment> payments = new Dictionary<string, Payment>();
        private readonly Dictionary<string, string> partnerTags = new Dictionary<string, string>();
        private readonly Dictionary<string, uint> partnerTriggers = new Dictionary<string, uint>();

        partial void addVault()
        {
            on<BackendChannel.PayVaultReadHistoryArgs, BackendChannel.PayVaultReadHistoryOutput>(160, (me, r) => {
                List<PayVaultHistoryEntry> history = vaultOf(me, r.TargetUserId).History.AsEnumerable().Reverse().ToList();
                if (r.PageSize > 0) history = history.Skip((int)(r.Page * r.PageSize)).Take((int)r.PageSize).ToList();
                return new BackendChannel.PayVaultReadHistoryOutput { Entries = history };
            });
            on<BackendChannel.PayVaultRefreshArgs, BackendChannel.PayVaultRefreshOutput>(163, (me, r) => {
                return new BackendChannel.PayVaultRefreshOutput { VaultContents = contents(vaultOf(me, r.TargetUserId)) };
            });
            on<BackendChannel.PayVaultConsumeArgs, BackendChannel.PayVaultConsumeOutput>(166, (me, r) => {
                Vault vault = vaultOf(me, r.TargetUserId);
                List<VaultItem> consumed = new List<VaultItem>();
                foreach (string id in r.Ids ?? new List<string>()) {
                    VaultItem item = vault.Items.Find(i => i.Id == id);
                    if (item == null) throw new StandInError(GeneralError, "No such item in the vault: " + id);
                    consumed.Add(item);
                }
                vault.Items.RemoveAll(consumed.Contains);
                return new BackendChannel.PayVaultConsumeOutput { VaultContents = change(vault, "consume", 0, null, consumed.ConvertAll(i => i.ItemKey)) };
            });
            on<BackendChannel.PayVaultCreditArgs, BackendChannel.PayVaultCreditOutput>(169, (me, r) => {
                Vault vault = vaultOf(me, r.TargetUserId);
                vault.Coins += (int)r.Amount;
                return new BackendChannel.PayVaultCreditOutput { VaultContents = change(vault, "credit", (int)r.Amount, r.Reason, null) };
            });
            on<BackendChannel.PayVaultDebitArgs, BackendChannel.PayVaultDebitOutput>(172, (me, r) => {
                Vault vault = vaultOf(me, r.TargetUserId);
                if (r.Amount > vault.Coins) throw new StandInError(GeneralError, "Not enough coins: " + vault.Coins);
                vault.Coins -= (int)r.Amount;
                return new BackendChannel.PayVaultDebitOutput { VaultContents = change(vault, "debit", (int)r.Amount, r.Reason, null) };
            });
            on<BackendChannel.AddToStoreMessage, PlayerIO.AddToStoreOutput>(175, (me, r) => {
                Vault vault = vaultOf(me, r.TargetUserId);
                List<PlayerIO.IncStoreItem> items = r.Items ?? new List<PlayerIO.IncStoreItem>();
                int price = items.Sum(i => priceOf(i.ItemKey));
                if (price > vault.Coins) throw new StandInError(GeneralError, "Not enough coins: " + vault.Coins + " for " + price);
                vault.Coins -= price;
                if (r.StoreItems) addItems(vault, items);
                return new PlayerIO.AddToStoreOutput { VaultContents = change(vault, "buy", price, null, items.ConvertAll(i => i.ItemKey)) };
            });
            on<PlayerIO.AddToVaultInput, PlayerIO.AddToVaultOutput>(178, (me, r) => {
                Vault vault = vaultOf(me, r.TargetUserId);
                List<PlayerIO.IncStoreItem> items = r.Items ?? new List<PlayerIO.IncStoreItem>();
                addItems(vault, items);
                return new PlayerIO.AddToVaultOutput { VaultContents = change(vault, "give", 0, null, items.ConvertAll(i => i.ItemKey)) };
            });
            on<PlayerIO.BeginPurchaseMessage, PlayerIO.BeginPurchaseOutput>(181, (me, r) => {
                string paymentId = Guid.NewGuid().ToString("N");
                payments[paymentId] = new Payment { UserId = require(me), Items = r.Items ?? new List<PlayerIO.IncStoreItem>() };
                return new PlayerIO.BeginPurchaseOutput { ProviderArguments = new List<BackendChannel.ClientInfoKVPair> {
                    new BackendChannel.ClientInfoKVPair { Key = "provider", Value = r.Provider },
                    new BackendChannel.ClientInfoKVPair { Key = "paymentId", Value = paymentId } } };
            });
            on<PlayerIO.FinishPurchaseMessage, PlayerIO.FinishPurchaseOutput>(184, (me, r) => {
                require(me);
                BackendChannel.ClientInfoKVPair argument = (r.ProviderArguments ?? new List<BackendChannel.ClientInfoKVPair>()).Find(a => a.Key == "paymentId");
                Payment payment;
                if (argument == null || !payments.TryGetValue(argument.Value ?? "", out payment) || payment.UserId != me) throw new StandInError(GeneralError, "Unknown payment");
                if (!payment.Paid || payment.Used) throw new StandInError(GeneralError, payment.Used ? "The payment is used" : "The payment is not paid");
                payment.Used = true;
                Vault vault = vaultOf(me, null);
                addItems(vault, payment.Items);
                return new PlayerIO.FinishPurchaseOutput { VaultContents = change(vault, "paid", 0, r.Provider, payment.Items.ConvertAll(i => i.ItemKey)) };
            });
            on<PlayerIO.ConsumeMessage, PlayerIO.EmptyMessage>(200, (me, r) => {
                uint count;
                partnerTriggers.TryGetValue(require(me) + "/" + r.Key, out count);
                partnerTriggers[me + "/" + r.Key] = count + r.Count;
                return new PlayerIO.EmptyMessage();
            });
            on<PlayerIOChannel.CreatePlayServicesAccountInput, PlayerIOChannel.CreatePlayServicesAccountOutput>(203, (me, r) => {
                partnerTags[require(me)] = r.PartnerId;
                return new PlayerIOChannel.CreatePlayServicesAccountOutput();
            });
        }

        /// <summary>
        /// Test hook: the provider reports the payment paid.
        /// </summary>
        public void MarkPaymentPaid(string paymentId)
        {
            lock (state) payments[paymentId].Paid = true;
        }

        /// <summary>
        /// Test hooks: the partner tag a user set, and the count that user triggered for a key.
        /// </summary>
        public string PartnerTag(string userId)
        {
            lock (state) return partnerTags[userId];
        }

        public uint PartnerTriggered(string userId, string key)
        {
            lock (state) return partnerTriggers[userId + "/" + key];
        }

        private Vault vaultOf(string me, string targetUserId)
        {
            string userId = targetUserId ?? require(me);
            Vault vault;
            if (!vaults.TryGetValue(userId, out vault)) vaults[userId] = vault = new Vault();
            return vault;
        }

        private int priceOf(string itemKey)
        {
            BigDBObject item = find(PayVaultItems, itemKey);
            PlayerIOChannel.ValueObject price = item == null ? null : valueOf(item, "PriceCoins");
            if (price == null) throw new StandInError(GeneralError, "Unknown item: " + itemKey);
            return price.Int;
        }

        private static void addItems(Vault vault, List<PlayerIO.IncStoreItem> items)
        {
            foreach (PlayerIO.IncStoreItem i in items) {
                vault.Items.Add(new VaultItem {
                    Id = "item" + ++vault.LastItem,
                    ItemKey = i.ItemKey,
                    PurchaseDate = now(),
                    Properties = (i.Payload ?? new List<BigDBObject>()).SelectMany(p => p.Properties ?? new List<ObjectProperty>()).ToList(),
                });
            }
        }

        /// <summary>
        /// Records a change in the history and gives the vault's contents after it.
        /// </summary>
        private static VaultContents change(Vault vault, string type, int amount, string reason, List<string> itemKeys)
        {
            vault.Version++;
            vault.History.Add(new PayVaultHistoryEntry { Amount = amount, Type = type, Timestamp = now(), ItemKeys = itemKeys, Reason = reason });
            return contents(vault);
        }

        private static VaultContents contents(Vault vault)
        {
            return new VaultContents { Version = vault.Version.ToString(), Coins = vault.Coins, Items = new List<VaultItem>(vault.Items) };
        }
    }
}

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
using Contents = PlayerIOClient.Internal.identifier142.identifier373;
using HistoryEntry = PlayerIOClient.Internal.identifier142.identifier359;
using Item = PlayerIOClient.Internal.identifier142.identifier377;
using ObjectProperty = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        public const string PayVaultItems = "PayVaultItems";

        private class Vault
        {
            public int Version, Coins, LastItem;
            public readonly List<Item> Items = new List<Item>();
            public readonly List<HistoryEntry> History = new List<HistoryEntry>();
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
            on<identifier142.identifier353, identifier142.identifier357>(160, (me, r) => {
                List<HistoryEntry> history = vaultOf(me, r.identifier356).History.AsEnumerable().Reverse().ToList();
                if (r.identifier355 > 0) history = history.Skip((int)(r.identifier354 * r.identifier355)).Take((int)r.identifier355).ToList();
                return new identifier142.identifier357 { identifier358 = history };
            });
            on<identifier142.identifier368, identifier142.identifier371>(163, (me, r) => {
                return new identifier142.identifier371 { identifier372 = contents(vaultOf(me, r.identifier370)) };
            });
            on<identifier142.identifier383, identifier142.identifier386>(166, (me, r) => {
                Vault vault = vaultOf(me, r.identifier385);
                List<Item> consumed = new List<Item>();
                foreach (string id in r.identifier384 ?? new List<string>()) {
                    Item item = vault.Items.Find(i => i.identifier378 == id);
                    if (item == null) throw new StandInError(GeneralError, "No such item in the vault: " + id);
                    consumed.Add(item);
                }
                vault.Items.RemoveAll(consumed.Contains);
                return new identifier142.identifier386 { identifier387 = change(vault, "consume", 0, null, consumed.ConvertAll(i => i.identifier379)) };
            });
            on<identifier142.identifier389, identifier142.identifier393>(169, (me, r) => {
                Vault vault = vaultOf(me, r.identifier392);
                vault.Coins += (int)r.identifier390;
                return new identifier142.identifier393 { identifier394 = change(vault, "credit", (int)r.identifier390, r.identifier391, null) };
            });
            on<identifier142.identifier396, identifier142.identifier400>(172, (me, r) => {
                Vault vault = vaultOf(me, r.identifier399);
                if (r.identifier397 > vault.Coins) throw new StandInError(GeneralError, "Not enough coins: " + vault.Coins);
                vault.Coins -= (int)r.identifier397;
                return new identifier142.identifier400 { identifier401 = change(vault, "debit", (int)r.identifier397, r.identifier398, null) };
            });
            on<identifier142.identifier403, PlayerIO.AddToStoreOutput>(175, (me, r) => {
                Vault vault = vaultOf(me, r.identifier406);
                List<PlayerIO.IncStoreItem> items = r.identifier404 ?? new List<PlayerIO.IncStoreItem>();
                int price = items.Sum(i => priceOf(i.ItemKey));
                if (price > vault.Coins) throw new StandInError(GeneralError, "Not enough coins: " + vault.Coins + " for " + price);
                vault.Coins -= price;
                if (r.identifier405) addItems(vault, items);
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
                return new PlayerIO.BeginPurchaseOutput { ProviderArguments = new List<identifier142.ClientInfoKVPair> {
                    new identifier142.ClientInfoKVPair { Key = "provider", Value = r.Provider },
                    new identifier142.ClientInfoKVPair { Key = "paymentId", Value = paymentId } } };
            });
            on<PlayerIO.FinishPurchaseMessage, PlayerIO.FinishPurchaseOutput>(184, (me, r) => {
                require(me);
                identifier142.ClientInfoKVPair argument = (r.ProviderArguments ?? new List<identifier142.ClientInfoKVPair>()).Find(a => a.Key == "paymentId");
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
                vault.Items.Add(new Item {
                    identifier378 = "item" + ++vault.LastItem,
                    identifier379 = i.ItemKey,
                    identifier380 = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    identifier381 = (i.Payload ?? new List<BigDBObject>()).SelectMany(p => p.Properties ?? new List<ObjectProperty>()).ToList(),
                });
            }
        }

        /// <summary>
        /// Records a change in the history and gives the vault's contents after it.
        /// </summary>
        private static Contents change(Vault vault, string type, int amount, string reason, List<string> itemKeys)
        {
            vault.Version++;
            vault.History.Add(new HistoryEntry { identifier360 = amount, identifier361 = type, identifier362 = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), identifier363 = itemKeys, identifier364 = reason });
            return contents(vault);
        }

        private static Contents contents(Vault vault)
        {
            return new Contents { identifier374 = vault.Version.ToString(), identifier375 = vault.Coins, identifier376 = new List<Item>(vault.Items) };
        }
    }
}

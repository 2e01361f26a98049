/*
 * Exercises the PayVault, provider payment and partner-pay calls of the backend channel against
 * the shared StandIn backend. xUnit creates a new instance for every test, and the constructor
 * registers a new user each time, so every test starts with an empty vault and the channel acts as
 * that user. Item payloads go out as BigDB objects and are read back through ServerDatabaseObject
 * to check their properties.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;
using IncStoreItem = PlayerIOClient.Internal.PlayerIO.IncStoreItem;
using ObjectProperty = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;
using ValueObject = PlayerIOClient.Internal.PlayerIOChannel.ValueObject;

[Collection("stand-in")]
public class VaultTests {
    readonly StandIn standIn;
    /// <summary>
    /// The field initializer runs before the constructor body registers the user; the calls rely on
    /// the library's single channel following that later login.
    /// </summary>
    readonly BackendChannel channel = PlayerIO.GetChannel();
    readonly string userId;

    public VaultTests(StandInFixture fixture) {
        standIn = fixture.StandIn;
        userId = PlayerIO.QuickConnect.SimpleRegister("game-1", "pay" + Guid.NewGuid().ToString("N").Substring(0, 8), "secret", null, null, null, null, null, null).ConnectUserId;
    }

    static List<IncStoreItem> Items(string key, string color) {
        // One item whose payload is an object with a single "color" string property.
        var payload = new PlayerIOChannel.BigDBObject { Properties = new List<ObjectProperty> { new ObjectProperty { Name = "color", Value = new ValueObject { String = color } } } };
        return new List<IncStoreItem> { new IncStoreItem { ItemKey = key, Payload = new List<PlayerIOChannel.BigDBObject> { payload } } };
    }

    static string Color(BackendChannel.VaultItem item) {
        // Wraps the item's raw properties in a ServerDatabaseObject whose other arguments are null
        // and false, then reads "color" with DeepGet.
        return DBStructure<string>.GetCore(new ServerDatabaseObject(null, null, null, null, item.Properties, false)).DeepGet("color", true).GetString();
    }

    [Fact]
    public void CoinsItemsAndHistory() {
        string sword = "sword" + Guid.NewGuid().ToString("N");
        // Writes the item's price into the PayVaultItems table, so buying this key costs 50 coins.
        channel.CreateObjects(new List<PlayerIOChannel.NewBigDBObject> { new PlayerIOChannel.NewBigDBObject { Table = StandIn.PayVaultItems, Key = sword,
            Properties = new List<ObjectProperty> { new ObjectProperty { Name = "PriceCoins", Value = new ValueObject { ValueType = PlayerIOChannel.ObjectValueType.Int, Int = 50 } } } } }, false);

        channel.PayVaultCredit(100, "start", null);
        Assert.Equal(100, channel.PayVaultRefresh(null, null).Coins);
        // Debit returns the new balance, 100 - 10 = 90, and buying the 50-coin sword then leaves
        // 40.
        Assert.Equal(90, channel.PayVaultDebit(10, "fee", null).Coins);

        var bought = channel.PayVaultBuy(Items(sword, "red"), true, null);
        Assert.Equal(40, bought.Coins);
        Assert.Equal(sword, bought.Items[0].ItemKey);
        Assert.Equal("red", Color(bought.Items[0]));

        var given = channel.PayVaultGive(Items("shield", "blue"), null);
        // Giving adds to the items already held, so the list holds the sword first and then the
        // shield.
        Assert.Equal(new[] { sword, "shield" }, given.Items.ConvertAll(i => i.ItemKey));
        Assert.Equal("blue", Color(given.Items[1]));
        // Consuming by item Id removes the sword and returns what remains.
        var left = channel.PayVaultConsume(new List<string> { given.Items[0].Id }, null);
        Assert.Equal("shield", Assert.Single(left.Items).ItemKey);

        var history = channel.PayVaultReadHistory(0, 0, null);
        // History is newest first; the buy, debit and credit entries carry the amounts 50, 10 and
        // 100.
        Assert.Equal(new[] { "consume", "give", "buy", "debit", "credit" }, history.ConvertAll(h => h.Type));
        Assert.Equal(new[] { 50, 10, 100 }, history.GetRange(2, 3).ConvertAll(h => h.Amount));
        Assert.Equal("fee", history[3].Reason);
        // Start 1 and count 2 skip the newest entry and return the next two.
        Assert.Equal(new[] { "buy", "debit" }, channel.PayVaultReadHistory(1, 2, null).ConvertAll(h => h.Type));
    }

    [Fact]
    public void ProviderPaymentsAnswerUnpaid() {
        var info = channel.PayVaultPaymentInfo("paypal", new Dictionary<string, string> { { "currency", "USD" } }, Items("gem", "green"));
        var use = new Dictionary<string, string> { { "paymentId", info["paymentId"] } };
        // Until the payment is marked paid, using its info fails; after MarkPaymentPaid the same
        // call puts the gem into the vault.
        Assert.Equal("The payment is not paid", Assert.Throws<PlayerIOError>(() => channel.PayVaultUsePaymentInfo("paypal", use)).Message);

        standIn.MarkPaymentPaid(info["paymentId"]);
        Assert.Equal("gem", channel.PayVaultUsePaymentInfo("paypal", use).VaultContents.Items[0].ItemKey);
    }

    [Fact]
    public void PartnerPayIsRecordedForTheUser() {
        channel.PartnerPaySetTag("partner-1");
        channel.PartnerPayTrigger("level-up", 2);
        channel.PartnerPayTrigger("level-up", 3);
        Assert.Equal("partner-1", standIn.PartnerTag(userId));
        // Two triggers of 2 and 3 add up to 5 for the same key.
        Assert.Equal(5u, standIn.PartnerTriggered(userId, "level-up"));
    }
}

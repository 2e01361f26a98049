using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;
using Item = PlayerIOClient.Internal.PlayerIO.IncStoreItem;
using Prop = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;
using V = PlayerIOClient.Internal.PlayerIOChannel.ValueObject;

[Collection("stand-in")]
public class VaultTests {
    readonly StandIn standIn;
    readonly identifier142 channel = PlayerIO.GetChannel();
    readonly string userId;

    public VaultTests(StandInFixture fixture) {
        standIn = fixture.StandIn;
        userId = PlayerIO.QuickConnect.SimpleRegister("game-1", "pay" + Guid.NewGuid().ToString("N").Substring(0, 8), "secret", null, null, null, null, null, null).ConnectUserId;
    }

    static List<Item> Items(string key, string color) {
        var payload = new PlayerIOChannel.BigDBObject { Properties = new List<Prop> { new Prop { Name = "color", Value = new V { String = color } } } };
        return new List<Item> { new Item { ItemKey = key, Payload = new List<PlayerIOChannel.BigDBObject> { payload } } };
    }

    static string Color(identifier142.identifier377 item) {
        return DBStructure<string>.GetCore(new ServerDatabaseObject(null, null, null, null, item.identifier381, false)).DeepGet("color", true).GetString();
    }

    [Fact]
    public void CoinsItemsAndHistory() {
        string sword = "sword" + Guid.NewGuid().ToString("N");
        channel.CreateObjects(new List<PlayerIOChannel.NewBigDBObject> { new PlayerIOChannel.NewBigDBObject { Table = "PayVaultItems", Key = sword,
            Properties = new List<Prop> { new Prop { Name = "PriceCoins", Value = new V { ValueType = PlayerIOChannel.ObjectValueType.Int, Int = 50 } } } } }, false);

        channel.PayVaultCredit(100, "start", null);
        Assert.Equal(100, channel.PayVaultRefresh(null, null).identifier375);
        Assert.Equal(90, channel.PayVaultDebit(10, "fee", null).identifier375);

        var bought = channel.PayVaultBuy(Items(sword, "red"), true, null);
        Assert.Equal(40, bought.identifier375);
        Assert.Equal(sword, bought.identifier376[0].identifier379);
        Assert.Equal("red", Color(bought.identifier376[0]));

        var given = channel.PayVaultGive(Items("shield", "blue"), null);
        Assert.Equal(new[] { sword, "shield" }, given.identifier376.ConvertAll(i => i.identifier379));
        Assert.Equal("blue", Color(given.identifier376[1]));
        var left = channel.PayVaultConsume(new List<string> { given.identifier376[0].identifier378 }, null);
        Assert.Equal("shield", Assert.Single(left.identifier376).identifier379);

        var history = channel.PayVaultReadHistory(0, 0, null);
        Assert.Equal(new[] { "consume", "give", "buy", "debit", "credit" }, history.ConvertAll(h => h.identifier361));
        Assert.Equal(new[] { 50, 10, 100 }, history.GetRange(2, 3).ConvertAll(h => h.identifier360));
        Assert.Equal("fee", history[3].identifier364);
        Assert.Equal(new[] { "buy", "debit" }, channel.PayVaultReadHistory(1, 2, null).ConvertAll(h => h.identifier361));
    }

    [Fact]
    public void ProviderPaymentsAnswerUnpaid() {
        var info = channel.PayVaultPaymentInfo("paypal", new Dictionary<string, string> { { "currency", "USD" } }, Items("gem", "green"));
        var use = new Dictionary<string, string> { { "paymentId", info["paymentId"] } };
        Assert.Equal("The payment is not paid", Assert.Throws<PlayerIOError>(() => channel.PayVaultUsePaymentInfo("paypal", use)).Message);

        standIn.MarkPaymentPaid(info["paymentId"]);
        Assert.Equal("gem", channel.PayVaultUsePaymentInfo("paypal", use).VaultContents.identifier376[0].identifier379);
    }

    [Fact]
    public void PartnerPayIsRecordedForTheUser() {
        channel.PartnerPaySetTag("partner-1");
        channel.PartnerPayTrigger("level-up", 2);
        channel.PartnerPayTrigger("level-up", 3);
        Assert.Equal("partner-1", standIn.PartnerTag(userId));
        Assert.Equal(5u, standIn.PartnerTriggered(userId, "level-up"));
    }
}

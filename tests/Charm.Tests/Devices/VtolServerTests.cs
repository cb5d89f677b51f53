/*
 * Sends two encrypted gift card redemptions through the VTOL client to a local server holding one
 * card balance. A redemption above the balance must be declined, and one within it approved and
 * deducted.
 */
using Charm.StandIns.VtolServer;
using VtolClientLib;
using Xunit;

namespace Charm.Tests.Devices
{
    public class VtolServerTests
    {
        [Fact]
        public void EncryptedGiftCardRedemptionAboveTheBalanceIsDeclined()
        {
            const string key = "k3Y-for-VTOL-tests-0a1b2";
            // The server and the client get the same key, so the server can read the encrypted
            // fields the client sends.
            using (var server = new VtolServerStandIn { Key = key })
            {
                server.Balances["6035710000000001"] = 5000m;
                var vtol = new StaticVtolClient();
                vtol.SetParameter(VtolParam.StoreId, "S01");
                vtol.SetParameter(VtolParam.HostIp, "127.0.0.1");
                vtol.SetParameter(VtolParam.HostPort, server.Start(0));
                vtol.SetParameter(VtolParam.ResponseTimeout, 5000);
                vtol.SetParameter(VtolParam.UseVtolClientFinder, false);
                vtol.SetParameter(VtolParam.UseEncryptedData, true);
                vtol.SetParameter(VtolParam.Encrypter, "DESede");
                vtol.SetParameter(VtolParam.EncrypterKey, key);
                vtol.Init();
                var node = vtol.CreateNode("1");

                node.CreateTransaction();
                node.AddField(FieldId.CardNumberFieldId, "6035710000000001");
                node.AddField(FieldId.TransactionTypeFieldId, "Redencion");
                node.AddField(FieldId.AmountFieldId, "7500.00");
                node.SendTransaction();
                // 7500 exceeds the 5000 balance: the reply has code 51, no authorisation code, and
                // an amount field holding the untouched balance.
                Assert.Equal("51", node.GetField(FieldId.ISOResponseCodeFieldId));
                Assert.Null(node.GetField(FieldId.AuthorizationCodeFieldId));
                Assert.Equal("5000", node.GetField(FieldId.AmountFieldId));

                node.CreateTransaction();
                node.AddField(FieldId.CardNumberFieldId, "6035710000000001");
                node.AddField(FieldId.TransactionTypeFieldId, "Redencion");
                node.AddField(FieldId.AmountFieldId, "2000.00");
                node.SendTransaction();
                Assert.Equal("00", node.GetField(FieldId.ISOResponseCodeFieldId));
                // 2000 is within the balance and is approved; the amount field now holds what
                // remains, 5000 - 2000 = 3000.
                Assert.Equal("3000", node.GetField(FieldId.AmountFieldId));
            }
        }
    }
}

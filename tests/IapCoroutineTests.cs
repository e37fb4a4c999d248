/*
 * Runs IapManager and TORVILOR.CoroutineManager from Lua and C#, stepping the runner's frames to
 * let store answers and coroutines arrive. Purchase and restore results reach the static
 * delegates, which Listen() points at the test's log list. Only one purchase may be open at a
 * time, and a paid answer is counted only after the receipt check for the chosen SDK passes.
 * CoroutineManager runs lists one action per frame, caps how many lists run at once, and runs
 * same-key queues one after another.
 */
using System;
using System.Collections.Generic;
using TORVILOR;
using Xunit;
using XLua;

// From Lua: IapManager against the store stand-in, and TORVILOR.CoroutineManager on the engine's frames.
public class IapCoroutineTests : GameTest
{
    /// <summary>
    /// Per test instance, so each test starts with an empty log.
    /// </summary>
    readonly List<string> log = new List<string>();

    void Listen()
    {
        // Static delegates, so each test must set them again after Init.
        IapManager.purchaseFinishDelegate = (id, r) => log.Add(id + " " + r);
        IapManager.restoreFinishDelegate = (id, r) => log.Add("restore " + id + " " + r);
    }

    [Fact]
    public void IapFromLuaSyncsBuysUnpaidRestoresNothingAndFinishes()
    {
        // The restore is started while the gems purchase is still open, so both curSkuId and
        // restoreAction are set on return.
        Assert.Equal("gems busy", Lua(@"Iap = CS.IapManager; log = {}
local info = Iap.SkuInfo(); info.skuId = 'gems'; info.title = '100 gems'; Iap.skuInfoDict:Add('gems', info)
Iap.Init(Iap.SDKType.AppsFlyer); Iap.SyncIapInfo()
Iap.purchaseFinishDelegate = function(id, r) log[#log + 1] = id .. ' ' .. tostring(r) .. ' ' .. tostring(Iap.IsSkuPuchased(id)) end
Iap.restoreFinishDelegate = function(id, r) log[#log + 1] = 'restore ' .. id .. tostring(r) .. ' ' .. tostring(Iap.restoreAction) end
Iap.InAppPurchase('gems'); Iap.InAppRestore()
return Iap.curSkuId .. (Iap.restoreAction and ' busy' or '')"));
        Runner.RunFrames(3);
        // Unpaid answers fail both calls; the sync filled title and availability; the finished
        // purchase clears curSkuId.
        Assert.Equal("gems Failed false;restore Failed false|100 gems true|true", Lua(@"return table.concat(log, ';') .. '|' ..
Iap.GetSkuInfo('gems').title .. ' ' .. tostring(Iap.GetSkuInfo('gems').available) .. '|' .. tostring(Iap.curSkuId == nil)"));
        // A receipt result with no purchase waiting is only logged; FinishTransaction clears both
        // ids without marking the sku bought.
        Lua("Iap.OnAppsFlyerReceiptValidataionResult(true, ''); Iap.curSkuId = 'x'; Iap.curTransactionId = 't'; Iap.FinishTransaction()");
        Assert.Equal(true, Lua("return Iap.curSkuId == nil and Iap.curTransactionId == nil and not Iap.IsSkuPuchased('gems')"));
        Assert.Contains("no receipt awaits AppsFlyer", Output);
    }

    // Paid answers count once each SDK's receipt check passes; a purchase while another is open is refused; restore gives it back.
    [Fact]
    public void PaidPurchaseCountsAfterTheReceiptCheckAndRestores()
    {
        IapStore.AnswerPaidForTests = true;
        foreach (IapManager.SDKType sdk in Enum.GetValues(typeof(IapManager.SDKType)))
        {
            IapManager.Init(sdk);
            Listen();
            IapManager.InAppPurchase("gems");
            // Refused at once since gems is still open, so coins Failed is logged first.
            IapManager.InAppPurchase("coins");
            Assert.False(IapManager.IsSkuPuchased("gems"));
            Runner.RunFrames(3);
            Assert.True(IapManager.IsSkuPuchased("gems"), sdk.ToString());
            Assert.Null(IapManager.curSkuId);
            IapManager.InAppRestore();
            Runner.RunFrames(3);
            // Order: refusal, the paid purchase, then the restore.
            Assert.Equal("coins Failed|gems Success|restore gems Success", string.Join("|", log));
            Assert.False(IapManager.restoreAction);
            log.Clear();
        }
    }

    [Fact]
    public void ReceiptTheStoreDidNotIssueFailsVerification()
    {
        foreach (IapManager.SDKType sdk in Enum.GetValues(typeof(IapManager.SDKType)))
        {
            IapManager.Init(sdk);
            Listen();
            // A tab-separated native answer whose receipt the store did not issue.
            IapManager.instance.Iap_Native_Callback("purchase\tgems\tpurchased\tstore-1\tforged");
            Runner.RunFrames(3);
            Assert.Equal("gems VerifyFailed", string.Join("|", log));
            Assert.False(IapManager.IsSkuPuchased("gems"));
            Assert.Null(IapManager.curTransactionId);
            log.Clear();
        }
    }

    [Fact]
    public void CoroutineManagerFromLuaRunsListsDelaysQueuesAndDisposes()
    {
        // The max count comes back as a Lua integer, which arrives in C# as long.
        Assert.Equal(8L, Lua(@"cm = CS.TORVILOR.CoroutineManager(); log = {}
local function add(s) return function() log[#log + 1] = s end end
cm:DoAction({add('a1'), add('a2')}); cm:DoActionWithDelay({add('d')}, 0.5)
cm:QueueAction('k', add('k1')); cm:QueueAction('k', add('k2'))
cm:QueueAction('x', add('x1')); cm:ClearQueue('x')
cm:ImmediateAction(add('now'))
local gone = CS.TORVILOR.CoroutineManager(); gone:DoActionWithDelay({add('never')}, 0.1); gone:Dispose()
return CS.TORVILOR.CoroutineManager.MaxRunningCoroutinesCount"));
        Runner.RunFrames(1);
        // ImmediateAction runs before any frame; lists and the k queue each give one action per
        // frame; the cleared x queue never runs.
        Assert.Equal("now a1 k1", Lua("return table.concat(log, ' ')"));
        Runner.RunFrames(1);
        Assert.Equal("now a1 k1 a2 k2", Lua("return table.concat(log, ' ')"));
        Runner.RunFor(0.5f);
        // The delayed list runs after 0.5 s; the disposed manager's action never does.
        Assert.Equal("now a1 k1 a2 k2 d", Lua("return table.concat(log, ' ')"));
        // A number instead of a list of actions is rejected by the bridge.
        LuaException e = Assert.Throws<LuaException>(() => Lua("cm:DoAction(42)"));
        Assert.Contains("invalid arguments to TORVILOR.CoroutineManager.DoAction!", e.Message);
    }

    // At most MaxRunningCoroutinesCount lists run at once; a cleared key takes new actions; a throwing action is logged and the rest go on.
    [Fact]
    public void QueueRules()
    {
        CoroutineManager cm = new CoroutineManager();
        for (int i = 0; i < 10; i++) cm.DoAction(new List<Action> { () => log.Add("run") });
        Runner.RunFrames(1);
        // Ten one-action lists: eight run in the first frame, the last two in the next.
        Assert.Equal(CoroutineManager.MaxRunningCoroutinesCount, log.Count);
        Runner.RunFrames(1);
        Assert.Equal(10, log.Count);
        log.Clear();

        foreach (string s in new[] { "a", "b", "c" }) cm.QueueAction("k", () => log.Add(s));
        Runner.RunFrames(1);
        // After a ran, clearing drops b and c; d is queued afresh on the same key.
        cm.ClearQueue("k");
        cm.QueueAction("k", () => log.Add("d"));
        cm.DoAction(new List<Action> { () => throw new InvalidOperationException("boom"), () => log.Add("after") });
        Runner.RunFrames(3);
        // The throwing action is logged and after still runs.
        Assert.Equal("a d after", string.Join(" ", log));
        Assert.Contains("boom", Output);
    }
}

// Stand-in for the phone's store billing service (App Store / Google Play) and the receipt checks of the AppsFlyer and Adjust SDKs behind IapManager (none of them is here).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using com.adjust.sdk.purchase;

[assembly: InternalsVisibleTo("Tests")]

// Every purchase and restore is answered unpaid unless AnswerPaidForTests is set: it is internal and set by the tests alone.
// Answers come back on a later frame, as the phone's would: store answers through IapManager.instance.Iap_Native_Callback,
// receipt checks through IapManager.OnAppsFlyerReceiptValidataionResult / OnAdjustReceiptVerificationResult.
public static class IapStore
{
    internal static bool AnswerPaidForTests;

    private class Answer
    {
        public int frame;
        public Action deliver;
    }

    private class Receipt
    {
        public string skuId;
        public string receipt;
    }

    private static readonly List<Answer> answers = new List<Answer>();
    private static readonly Dictionary<string, Receipt> issued = new Dictionary<string, Receipt>();
    private static readonly List<string> owned = new List<string>();
    private static int transactionCount;
    private static IapStoreRunner runner;

    // Test-facing: forgets the account's purchases, pending answers and the paid switch.
    internal static void Reset()
    {
        AnswerPaidForTests = false;
        answers.Clear();
        issued.Clear();
        owned.Clear();
        transactionCount = 0;
    }

    public static void RequestProducts(List<string> skuIds)
    {
        Send("products" + (skuIds.Count > 0 ? "\n" + string.Join("\n", skuIds) : ""));
    }

    public static void Purchase(string skuId)
    {
        if (!AnswerPaidForTests)
        {
            Send("purchase\t" + skuId + "\tfailed");
            return;
        }
        string transactionId = NewTransaction(skuId);
        if (!owned.Contains(skuId))
            owned.Add(skuId);
        Send("purchase\t" + skuId + "\tpurchased\t" + transactionId + "\t" + issued[transactionId].receipt);
    }

    public static void Restore()
    {
        string answer = "restore";
        if (AnswerPaidForTests)
            foreach (string skuId in owned)
            {
                string transactionId = NewTransaction(skuId);
                answer += "\n" + skuId + "\t" + transactionId + "\t" + issued[transactionId].receipt;
            }
        Send(answer);
    }

    public static void ValidateWithAppsFlyer(string skuId, string transactionId, string receipt)
    {
        bool valid = IsIssued(skuId, transactionId, receipt);
        Later(() => IapManager.OnAppsFlyerReceiptValidataionResult(valid, valid ? null : "receipt not issued by the store"));
    }

    public static void VerifyWithAdjust(string skuId, string transactionId, string receipt)
    {
        bool valid = IsIssued(skuId, transactionId, receipt);
        ADJPVerificationInfo info = new ADJPVerificationInfo
        {
            Message = valid ? "verified" : "receipt not issued by the store",
            VerificationState = valid ? ADJPVerificationState.ADJPVerificationStatePassed : ADJPVerificationState.ADJPVerificationStateFailed,
        };
        Later(() => IapManager.OnAdjustReceiptVerificationResult(info));
    }

    private static string NewTransaction(string skuId)
    {
        transactionCount++;
        string transactionId = "store-" + transactionCount;
        issued[transactionId] = new Receipt { skuId = skuId, receipt = "receipt-" + transactionId + "-" + Guid.NewGuid().ToString("N") };
        return transactionId;
    }

    // The store's own receipt check: a receipt counts only if the store issued it for that sku and transaction.
    public static bool IsIssued(string skuId, string transactionId, string receipt)
    {
        Receipt r;
        return transactionId != null && issued.TryGetValue(transactionId, out r) && r.skuId == skuId && r.receipt == receipt;
    }

    private static void Send(string info)
    {
        Later(() =>
        {
            if ((object)IapManager.instance != null)
                IapManager.instance.Iap_Native_Callback(info);
            else
                Debug.LogWarning("IapStore: no IapManager to answer");
        });
    }

    private static void Later(Action deliver)
    {
        if (runner == null)
            runner = new GameObject("[IapStore]").AddComponent<IapStoreRunner>();
        answers.Add(new Answer { frame = Time.frameCount, deliver = deliver });
    }

    internal static void Deliver()
    {
        List<Answer> due = answers.FindAll(a => a.frame < Time.frameCount);
        answers.RemoveAll(a => a.frame < Time.frameCount);
        foreach (Answer a in due)
            a.deliver();
    }
}

public class IapStoreRunner : MonoBehaviour
{
    private void Update()
    {
        IapStore.Deliver();
    }
}

/*
 * All state is static and shared; Init resets it and makes sure an IapManager object exists to
 * receive the store's answers. InAppPurchase marks the pending sku and asks IapStore, and
 * Iap_Native_Callback parses each answer, reports failures at once and queues paid or restored
 * transactions. ProcessNextTransaction takes one transaction at a time to the employed validator,
 * whose result arrives through OnAppsFlyerReceiptValidataionResult or
 * OnAdjustReceiptVerificationResult; with no SDK set, it is checked at once with
 * IapStore.IsIssued. CompleteTransaction records a valid sku and tells a delegate, and
 * FinishTransaction moves on to the next queued transaction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.adjust.sdk.purchase;

// In-app purchases: requests go to the store (IapStore, the native billing side), whose answers come back on a later frame
// through Iap_Native_Callback; a paid transaction is checked by the receipt validator of the employed SDK before it counts.
public class IapManager : MonoBehaviour
{
    public enum SDKType
    {
        None = 0,
        AppsFlyer = 1,
        Adjust = 2,
    }

    public enum IapResult
    {
        Success = 0,
        Failed = 1,
        VerifyFailed = 2,
    }

    public class SkuInfo
    {
        public string skuId;
        public string title;
        public bool available;
    }

    public delegate void PurchaseFinishDelegate(string skuId, IapResult result);

    /// <summary>
    /// Called with failures and verification results of purchases; restoreFinishDelegate gets those
    /// of restored transactions, plus a Failed with an empty sku when a restore finds nothing.
    /// </summary>
    public static PurchaseFinishDelegate purchaseFinishDelegate;
    public static PurchaseFinishDelegate restoreFinishDelegate;
    public static IapManager instance;
    public static SDKType employedSdkType = SDKType.None;
    public static Dictionary<string, SkuInfo> skuInfoDict = new Dictionary<string, SkuInfo>();
    /// <summary>
    /// While this is not null, InAppPurchase refuses new purchases; it holds the requested sku, and
    /// later the sku of the transaction under validation.
    /// </summary>
    public static string curSkuId;
    public static string curTransactionId;
    public static bool restoreAction;

    private class Transaction
    {
        public string skuId;
        public string transactionId;
        public string receipt;
        public bool restored;
    }

    /// <summary>
    /// Skus whose receipt passed validation; kept in memory only and emptied by Init.
    /// </summary>
    private static readonly HashSet<string> purchasedSkus = new HashSet<string>();
    private static readonly Queue<Transaction> transactions = new Queue<Transaction>();
    private static Transaction current;
    private static bool awaitingValidation;
    /// <summary>
    /// Set when the store answers a restore, so that restoreAction is cleared only once the queue
    /// drains after that answer.
    /// </summary>
    private static bool restoreAnswered;

    public static void Init(SDKType type)
    {
        employedSdkType = type;
        Init();
    }

    public static void Init()
    {
        // Awake runs inside AddComponent on the new active object, so instance is set before Init
        // goes on; a later Init keeps that object but still drops any queued or pending
        // transaction.
        if (instance == null)
            new GameObject("IapManager").AddComponent<IapManager>();
        purchasedSkus.Clear();
        transactions.Clear();
        current = null;
        awaitingValidation = false;
        restoreAnswered = false;
        curSkuId = null;
        curTransactionId = null;
        restoreAction = false;
    }

    public void Awake()
    {
        instance = this;
    }

    public static void SyncIapInfo()
    {
        // Only skus already in skuInfoDict are asked for; the answer marks them available.
        IapStore.RequestProducts(new List<string>(skuInfoDict.Keys));
    }

    public static SkuInfo GetSkuInfo(string skuId)
    {
        SkuInfo info;
        if (skuId != null && skuInfoDict.TryGetValue(skuId, out info))
            return info;
        return null;
    }

    public static void InAppPurchase(string skuid)
    {
        // One purchase at a time: a refused call still reports Failed, with an empty sku in place
        // of null.
        if (string.IsNullOrEmpty(skuid) || curSkuId != null)
        {
            Debug.LogWarning("IapManager: cannot buy " + skuid + (curSkuId != null ? " while " + curSkuId + " is in progress" : ""));
            if (purchaseFinishDelegate != null)
                purchaseFinishDelegate(skuid ?? "", IapResult.Failed);
            return;
        }
        curSkuId = skuid;
        IapStore.Purchase(skuid);
    }

    public static void InAppRestore()
    {
        restoreAction = true;
        restoreAnswered = false;
        IapStore.Restore();
    }

    // Store answers, one record a line, fields split by tabs:
    // "products" then one sku a line; "purchase <sku> purchased <transaction> <receipt>" or "purchase <sku> failed";
    // "restore" then "<sku> <transaction> <receipt>" a line for each restored purchase.
    public void Iap_Native_Callback(string info)
    {
        if (string.IsNullOrEmpty(info))
            return;
        string[] lines = info.Split('\n');
        // Only the first line's tab fields choose the kind of answer; the later lines carry skus
        // or restored transactions.
        string[] head = lines[0].Split('\t');
        switch (head[0])
        {
            case "products":
                for (int i = 1; i < lines.Length; i++)
                {
                    // Lines that name no known sku, such as an empty last line, are skipped;
                    // availability is only ever set to true here.
                    SkuInfo sku = GetSkuInfo(lines[i]);
                    if (sku != null)
                        sku.available = true;
                }
                break;
            case "purchase":
                // For example, a first line that splits into purchase, gold, purchased, T1, R
                // queues gold with transaction T1 and receipt R.
                if (head.Length >= 5 && head[2] == "purchased")
                {
                    transactions.Enqueue(new Transaction { skuId = head[1], transactionId = head[3], receipt = head[4] });
                    ProcessNextTransaction();
                }
                else
                {
                    string sku = head.Length > 1 ? head[1] : "";
                    // curSkuId is cleared only when the failure names the pending sku and nothing
                    // is under validation, since during validation it belongs to that transaction.
                    if (sku == curSkuId && current == null)
                        curSkuId = null;
                    if (purchaseFinishDelegate != null)
                        purchaseFinishDelegate(sku, IapResult.Failed);
                }
                break;
            case "restore":
                restoreAnswered = true;
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] f = lines[i].Split('\t');
                    if (f.Length >= 3)
                        transactions.Enqueue(new Transaction { skuId = f[0], transactionId = f[1], receipt = f[2], restored = true });
                }
                // A restore with nothing to restore and nothing under validation ends here with
                // Failed; otherwise restoreAction stays true until the queue drains.
                if (transactions.Count == 0 && current == null)
                {
                    restoreAction = false;
                    if (restoreFinishDelegate != null)
                        restoreFinishDelegate("", IapResult.Failed);
                }
                ProcessNextTransaction();
                break;
            default:
                Debug.LogWarning("IapManager: unknown store answer " + lines[0]);
                break;
        }
    }

    public static void OnAppsFlyerReceiptValidataionResult(bool result, string error)
    {
        // Answers that come late or astray, or that come from an SDK other than the employed one,
        // are dropped.
        if (!awaitingValidation || employedSdkType != SDKType.AppsFlyer)
        {
            Debug.LogWarning("IapManager: no receipt awaits AppsFlyer's validation");
            return;
        }
        CompleteTransaction(result, error);
    }

    public static void OnAdjustReceiptVerificationResult(ADJPVerificationInfo verificationInfo)
    {
        if (!awaitingValidation || employedSdkType != SDKType.Adjust || verificationInfo == null)
        {
            Debug.LogWarning("IapManager: no receipt awaits Adjust's verification");
            return;
        }
        // Only the Passed state counts; any other state gives VerifyFailed with the SDK's message.
        CompleteTransaction(verificationInfo.VerificationState == ADJPVerificationState.ADJPVerificationStatePassed, verificationInfo.Message);
    }

    public static void FinishTransaction()
    {
        curSkuId = null;
        curTransactionId = null;
        current = null;
        awaitingValidation = false;
        ProcessNextTransaction();
    }

    public static bool IsSkuPuchased(string skuId)
    {
        return skuId != null && purchasedSkus.Contains(skuId);
    }

    private static void ProcessNextTransaction()
    {
        if (current != null)
            return;
        if (transactions.Count == 0)
        {
            if (restoreAnswered)
                restoreAction = false;
            return;
        }
        current = transactions.Dequeue();
        // Setting curSkuId also blocks InAppPurchase until this transaction is finished.
        curSkuId = current.skuId;
        curTransactionId = current.transactionId;
        awaitingValidation = true;
        switch (employedSdkType)
        {
            case SDKType.AppsFlyer:
                IapStore.ValidateWithAppsFlyer(current.skuId, current.transactionId, current.receipt);
                break;
            case SDKType.Adjust:
                IapStore.VerifyWithAdjust(current.skuId, current.transactionId, current.receipt);
                break;
            // Here the result comes at once, so CompleteTransaction, FinishTransaction and this
            // method call one another until the whole queue is done within one call.
            default:
                // No SDK validator employed: the store's own receipt check.
                CompleteTransaction(IapStore.IsIssued(current.skuId, current.transactionId, current.receipt), "receipt not issued by the store");
                break;
        }
    }

    private static void CompleteTransaction(bool valid, string error)
    {
        Transaction t = current;
        awaitingValidation = false;
        if (valid)
            purchasedSkus.Add(t.skuId);
        else
            Debug.LogWarning("IapManager: receipt of " + t.skuId + " rejected: " + error);
        PurchaseFinishDelegate finished = t.restored ? restoreFinishDelegate : purchaseFinishDelegate;
        try
        {
            if (finished != null)
                finished(t.skuId, valid ? IapResult.Success : IapResult.VerifyFailed);
        }
        finally
        {
            // The finally moves the queue on even if the delegate throws; the check skips it when
            // the delegate already called FinishTransaction or Init itself, so no transaction is
            // finished twice.
            if (current == t)
                FinishTransaction();
        }
    }
}

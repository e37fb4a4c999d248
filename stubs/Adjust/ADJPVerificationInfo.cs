// Stand-in for the Adjust purchase SDK's com.adjust.sdk.purchase.ADJPVerificationInfo (the SDK is not here): the receipt check's answer.
namespace com.adjust.sdk.purchase
{
    public enum ADJPVerificationState
    {
        ADJPVerificationStatePassed = 101,
        ADJPVerificationStateFailed = 102,
    }

    public class ADJPVerificationInfo
    {
        public string Message { get; set; }
        public ADJPVerificationState VerificationState { get; set; }
    }
}

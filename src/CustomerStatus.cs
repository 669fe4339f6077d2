/*
 * Names customer account states; each member's integer value is fixed explicitly.
 */
namespace Suitcase.AgentInterface
{
    public enum CustomerStatus
    {
        kRegistered = 0,
        kSubscriberFree = 1,
        kSubscriberCreditCard = 2,
        kSubscriberTerms = 3,
        kSuspended = 4,
        kOther = 5,
    };
}

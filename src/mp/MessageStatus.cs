/*
 * Message states numbered zero to three, so a default value reads as NotSent.
 */
namespace mp {
    public enum MessageStatus {
        NotSent = 0,
        Pending = 1,
        Billed = 2,
        Failed = 3,
    }
}

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// How urgent a system message is (SystemMessage.Priority holds the number), most urgent first.
    /// </summary>
    public enum MessagePriority
    {
        Critical = 1,
        High = 2,
        Medium = 3,
        Low = 4
    }
}

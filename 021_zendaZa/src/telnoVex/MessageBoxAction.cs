using fenreNo;

namespace telnoVex
{
    /// <summary>
    /// Answers of a question box; Action5 is the confirming answer.
    /// </summary>
    internal static class MessageBoxAction
    {
        public const Message.DialogResult Action5 = Message.DialogResult.Yes;
    }
}

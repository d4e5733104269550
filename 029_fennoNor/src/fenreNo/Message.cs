/*
 * Static entry point for dialog boxes: every method forwards its arguments unchanged to
 * MessageInterface.Instance. That instance is looked up through
 * ImplementationContainer<MessageInterface> on each call and throws NullReferenceException when no
 * implementation has been set. The one-argument ShowMessageBox supplies a localized caption from
 * i18n, while the other overloads pass the caller's caption, which defaults to an empty string.
 * Return values are whatever the registered implementation gives back, and the base
 * MessageInterface shows nothing and answers DialogResult.None.
 */
using A;

namespace fenreNo
{
    public static class Message
    {
        //--------------------------------------------------------------------------------------------------------
        //   方法
        //--------------------------------------------------------------------------------------------------------
        public static void ShowMessageBox(string message){MessageInterface.Instance.ShowMessageBox(message, i18n._(1)); }
        public static void ShowMessageBox(string message, string caption){ MessageInterface.Instance.ShowMessageBox(message, caption); }
        public static void ShowMessageBox(string message, string caption, IconTypes iconTypes) { MessageInterface.Instance.ShowMessageBox(message, caption, iconTypes); }
        /// <summary>
        /// Callers should test the result against DialogResult.Yes rather than against No, since
        /// None means no choice was made and is also what the base MessageInterface returns.
        /// </summary>
        public static DialogResult ShowMessageBoxYesNo(string message, string caption = "") { return MessageInterface.Instance.ShowMessageBoxYesNo(message, caption); }
        /// <summary>
        /// Routes to the three-argument ShowMessageBoxYesNo, so the implementation receives an
        /// explicit icon value, IconTypes.none when the caller gives none, instead of the
        /// two-argument call.
        /// </summary>
        public static DialogResult ShowMessageBoxYesNo(string message, string caption = "", IconTypes iconTypes = fenreNo.IconTypes.none) { return MessageInterface.Instance.ShowMessageBoxYesNo(message, caption, iconTypes); }
        public static DialogResult ShowMessageBoxQuestion(string message, string caption = "") { return MessageInterface.Instance.ShowMessageBoxQuestion(message, caption); }
        public static DialogResult ShowMessageBoxWarning(string message, string caption = "") { return MessageInterface.Instance.ShowMessageBoxWarning(message, caption); }
        public static DialogResult ShowMessageBoxInformation(string message, string caption = "") { return MessageInterface.Instance.ShowMessageBoxInformation(message, caption); }
        public static DialogResult ShowMessageBoxNote(string message, string caption = "") { return MessageInterface.Instance.ShowMessageBoxNote(message, caption); }

        /// <summary>
        /// ダイアログボックスの戻り値の種類を示す定数
        /// </summary>
        public enum DialogResult
        {
            /// <summary>何も選択されていません</summary>
            None = 0,
            /// <summary>「OK」がクリックされました</summary>
            OK,
            /// <summary>「キャンセル」がクリックされました</summary>
            Cancel,
            /// <summary>「中止」がクリックされました</summary>
            Abort,
            /// <summary>「再試行」がクリックされました</summary>
            Retry,
            /// <summary>「無視」がクリックされました</summary>
            Ignore,
            /// <summary>「はい」がクリックされました</summary>
            Yes,
            /// <summary>「いいえ」がクリックされました</summary>
            No,
        };
    }//public static class Message
}//namespace fenreNo

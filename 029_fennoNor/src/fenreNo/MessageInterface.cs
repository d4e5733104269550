/*
 * Base of the swappable dialog layer: each virtual method is a placeholder that displays nothing,
 * and those with a result return Message.DialogResult.None. A platform-specific subclass overrides
 * them and is registered with ImplementationContainer<MessageInterface>. The static Instance
 * property reads that registration on every access, so callers such as the Message facade reach
 * whichever implementation is current at the time of the call. Until something is registered,
 * Instance throws NullReferenceException, so registration has to happen before the first message
 * box or progress-bar call.
 */
using System;
using fennoNor.fenreNo;


namespace fenreNo
{
    /// <summary>
    /// The class is not abstract and its constructor is public, so it can itself be registered as a
    /// silent implementation. In that case message boxes show nothing, Yes/No and the other
    /// question dialogs yield DialogResult.None rather than Yes or OK, and CloseProgressBar does
    /// nothing. A subclass that leaves one overload unoverridden, for example the IconTypes variant
    /// of ShowMessageBox, falls back to this silent behaviour for that call only, so every overload
    /// that callers use needs its own override.
    /// </summary>
    public class MessageInterface
    {
        //--------------------------------------------------------------------------------------------------------
        //   コンストラクタ
        //--------------------------------------------------------------------------------------------------------
        public MessageInterface()
        {
        }

        //--------------------------------------------------------------------------------------------------------
        //   インスタンス
        //--------------------------------------------------------------------------------------------------------
        public static MessageInterface Instance { get { return ImplementationContainer<MessageInterface>.Instance.Implementation ?? throw new NullReferenceException(); } }


        //--------------------------------------------------------------------------------------------------------
        //   メッセージBOX表示
        //--------------------------------------------------------------------------------------------------------
        /// <summary>
        /// メッセージBOX表示
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual void ShowMessageBox(string message, string caption){}
        /// <summary>
        /// メッセージBOX表示
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        /// <param name="iconTypes">アイコンType</param>
        public virtual void ShowMessageBox(string message, string caption, IconTypes iconTypes){ }

        /// <summary>
        /// メッセージBOX表示(はい／いいえ)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual Message.DialogResult ShowMessageBoxYesNo(string message, string caption){return Message.DialogResult.None;}
        /// <summary>
        /// メッセージBOX表示(はい／いいえ)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        /// <param name="iconTypes">アイコンType</param>
        public virtual Message.DialogResult ShowMessageBoxYesNo(string message, string caption, IconTypes iconTypes){ return Message.DialogResult.None; }


        /// <summary>
        /// メッセージBOX表示(確認)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual Message.DialogResult ShowMessageBoxQuestion(string message, string caption) { return Message.DialogResult.None; }

        /// <summary>
        /// メッセージBOX表示(警告)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual Message.DialogResult ShowMessageBoxWarning(string message, string caption) { return Message.DialogResult.None; }

        /// <summary>
        /// メッセージBOX表示(情報)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual Message.DialogResult ShowMessageBoxInformation(string message, string caption) { return Message.DialogResult.None; }

        /// <summary>
        /// メッセージBOX表示(注意)
        /// </summary>
        /// <param name="message">表示する文字列</param>
        /// <param name="caption">ユーザー情報名</param>
        public virtual Message.DialogResult ShowMessageBoxNote(string message, string caption) { return Message.DialogResult.None; }



        //--------------------------------------------------------------------------------------------------------
        //   プログレスバー
        //--------------------------------------------------------------------------------------------------------
        /// <summary>
        /// プログレスバー非表示にする。
        /// </summary>
        public virtual void CloseProgressBar(){}

    }//public class MessageInterface
}//namespace fenreNo

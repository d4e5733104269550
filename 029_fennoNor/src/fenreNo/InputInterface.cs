using System;
using System.Collections.Generic;
using fennoNor.fenreNo;

namespace fenreNo
{
    /// <summary>
    /// This is the base and default implementation for input dialogs. Each InputName overload
    /// reports failure and yields an empty name unless a registered override does otherwise.
    /// </summary>
    public class InputInterface
    {
        //--------------------------------------------------------------------------------------------------------
        //   コンストラクタ
        //--------------------------------------------------------------------------------------------------------
        public InputInterface()
        {
        }

        //--------------------------------------------------------------------------------------------------------
        //   インスタンス
        //--------------------------------------------------------------------------------------------------------
        public static InputInterface Instance { get { return ImplementationContainer<InputInterface>.Instance.Implementation ?? throw new NullReferenceException(); } }

        /// <summary>
        /// 名前入力ダイアログ表示
        /// </summary>
        /// <param name="name">出力値</param>
        /// <returns>エラー無し=true／エラー有り=false</returns>
        public virtual bool InputName(out string name){
            // C# requires an out parameter to be assigned before returning. An empty string is
            // used, so callers never receive null from the default.
            name = string.Empty;
            // A false return means no name was entered. Callers must check it before using name,
            // because the default always gives false together with an empty string.
            return false;
        }
        /// <summary>
        /// 名前入力ダイアログ表示
        /// </summary>
        /// <param name="name">出力値</param>
        /// <returns>エラー無し=true／エラー有り=false</returns>
        public virtual bool InputName(string message, out string name){
            name = string.Empty;
            return false;
        }
        /// <summary>
        /// 名前入力ダイアログ表示
        /// </summary>
        /// <param name="name">出力値</param>
        /// <returns>エラー無し=true／エラー有り=false</returns>
        public virtual bool InputName(string message, string inputName, out string name){
            // The default ignores inputName and does not echo it back. The output stays empty even
            // when an initial value was supplied.
            name = string.Empty;
            return false;
        }

        /// <summary>
        /// 汎用的な入力ダイアログ
        /// </summary>
        /// <param name="message">入力促進用メッセージ</param>
        /// <param name="inputValue">入力prototype</param>
        /// <param name="inputName">入力値検証名称 null:検証なし</param>
        /// <param name="checkInputValidation">入力値検証Function tuple bool:エラートリガー　string:エラーメッセージ(ダイアログ表示) null: 検証skip</param>
        /// <param name="name">出力値</param>
        /// <returns>エラー無し=true／エラー有り=false</returns>
        public virtual bool InputName(string message, string inputValue, string inputName, Func<string, bool, (bool error, string errmsg)> checkInputValidation, out string name){
            // The validator is never invoked by the default. A null validator means validation is
            // skipped, so overrides must allow for null.
            name = string.Empty;
            return false;
        }

        /// <summary>
        /// 汎用的な入力ダイアログ(戸惑いを生じる 名前：と表示されるため)
        /// </summary>
        /// <param name="message">入力促進用メッセージ</param>
        /// <param name="phrasesInUse">使用済フレーズリスト</param>
        /// <param name="name">出力値</param>
        /// <returns>エラー無し=true／エラー有り=false</returns>
        public virtual bool InputName(string message, List<string> phrasesInUse, out string name){
            // The default does not consult phrasesInUse, so a null or empty list makes no
            // difference here.
            name = string.Empty;
            return false;
        }
        /// <summary>
        /// オブジェクト選択ダイアログ表示
        /// </summary>
        public virtual void StartObjectSelectionDialog(){}

        /// <summary>
        /// オブジェクト選択ダイアログクローズ
        /// </summary>
        public virtual void CloseObjectSelectionDialog() { }
    }//public class InputInterface
}

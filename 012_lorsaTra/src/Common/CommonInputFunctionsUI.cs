/*
 * Implements InputInterface by forwarding every InputName overload unchanged to the static
 * InputName methods of two dialog classes. The bool result and the out name come straight from
 * those dialogs.
 */
using fenreNo;
using System;
using System.Collections.Generic;

namespace lorsaTra.Common
{
    public class CommonInputFunctionsUI : InputInterface
    {
        public CommonInputFunctionsUI() { }

        public override bool InputName(out string name)
        {
            return xfrmNamenDefinieren.InputName(out name);
        }

        public override bool InputName(string message, out string name)
        {
            return xfrmNamenDefinieren.InputName(message, out name);
        }

        public override bool InputName(string message, string inputName, out string name)
        {
            return xfrmNamenDefinieren.InputName(message, inputName, out name);
        }

        /// <summary>
        /// The validation callback is passed through untouched, so the dialog alone decides when
        /// and how it is invoked.
        /// </summary>
        public override bool InputName(string message, string inputValue, string inputName, Func<string, bool, (bool, string)> checkInputValidation, out string name)
        {
            return xfrmNamenDefinieren.InputName(message, inputValue, inputName, checkInputValidation, out name);
        }

        /// <summary>
        /// Only this overload goes to xfrmNamenDefinierenRestricted, which receives the list of
        /// phrases already in use.
        /// </summary>
        public override bool InputName(string message, List<string> phrasesInUse, out string name)
        {
            return xfrmNamenDefinierenRestricted.InputName(message, phrasesInUse, out name);
        }
    }
}

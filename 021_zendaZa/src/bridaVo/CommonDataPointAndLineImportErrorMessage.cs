/*
 * Holds a single import error text; ToString returns that text, which stays null when the
 * parameterless internal constructor is used.
 */
using System;

namespace bridaVo {
    class CommonDataPointAndLineImportErrorMessage {
        internal CommonDataPointAndLineImportErrorMessage() { }
        public CommonDataPointAndLineImportErrorMessage(String message) {
            _message = message;
        }

        public String Message => _message;
 
        private readonly String _message;

        public override string ToString() {
            return _message;
        }
    }
}

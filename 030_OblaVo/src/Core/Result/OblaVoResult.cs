/*
 * Carries an operation's outcome as a value, a success flag and an error text, with static
 * factories for the success and failure cases.
 */
namespace OblaVo.Core.Result
{
    public class OblaVoResult<T>
    {
        public bool isSuccess { get; }
        public T value { get; }
        public string error { get; }

        public OblaVoResult(T value, bool isSuccess, string error)
        {
            this.value = value;
            this.isSuccess = isSuccess;
            this.error = error;
        }
    }

    public static class OblaVoResult
    {
        public static OblaVoResult<T> Success<T>(T value)
        {
            return new OblaVoResult<T>(value, true, null);
        }
        /// <summary>
        /// The value here is default(T), which is null for reference types and zero for numbers, so
        /// callers must check isSuccess before reading it.
        /// </summary>
        public static OblaVoResult<T> Failure<T>(string error)
        {
            return new OblaVoResult<T>(default, false, error);
        }
    }
}

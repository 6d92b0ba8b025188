namespace Velteza.Common.Base
{
    /// <summary>
    /// The outcome of an operation: its value on success, its error message on failure
    /// </summary>
    public class Result<T>
    {
        internal Result(bool isSuccess, T value, string errorMessage)
        {
            IsSuccess = isSuccess;
            Value = value;
            ErrorMessage = errorMessage;
        }

        public bool IsSuccess { get; }

        public T Value { get; }

        public string ErrorMessage { get; }
    }
}

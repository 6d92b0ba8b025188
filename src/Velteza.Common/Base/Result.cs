/*
 * Builds Result<T> values: Ok sets IsSuccess with the value and a null ErrorMessage, and Fail sets
 * default(T) with the message.
 */
namespace Velteza.Common.Base
{
    /// <summary>
    /// Creates successful and failed results
    /// </summary>
    public static class Result
    {
        public static Result<T> Ok<T>(T value)
        {
            return new Result<T>(true, value, null);
        }

        public static Result<T> Fail<T>(string errorMessage)
        {
            return new Result<T>(false, default(T), errorMessage);
        }
    }
}

using System;
using Velteza.Common.Base;

namespace Velteza.Common.Extensions
{
    public static class ResultExtensions
    {
        /// <summary>
        /// Runs the action on the value of a successful result; a failed result is passed on as it is
        /// </summary>
        public static Result<T> OnSuccess<T>(this Result<T> result, Action<T> action)
        {
            if (result.IsSuccess)
            {
                action(result.Value);
            }
            return result;
        }
    }
}

/*
 * Carries the outcome of an operation as a success flag and an ErrorInfo, and never throws.
 * Result<T> adds a value to Result. Oper<T> carries the outcome of a REST call and converts
 * implicitly into Result<T>. Every failed instance is built only by setting the error, so
 * succeeded keeps its default of false. ProcessException turns any exception into a failed result
 * and passes an ErrorInfo through unchanged.
 */
using System;
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Common
{
    /// <summary>
    /// Outcome of a call that either succeeded or carries the ErrorInfo it failed with.
    /// </summary>
    public class Result
    {
        public bool succeeded { get; protected set; }
        public ErrorInfo errorInfo { get; protected set; }

        public bool Ok(out ErrorInfo error)
        {
            error = errorInfo;
            return succeeded;
        }

        public static Result Success() => new Result { succeeded = true };
        /// <summary>
        /// succeeded is left false here, and Ok reports the failure through this error.
        /// </summary>
        public static Result PassError(ErrorInfo error) => new Result { errorInfo = error };
        public static Result ProcessException(string message) => PassError(new ErrorInfo(message));
        public static Result ProcessException(Exception e) => PassError(ToErrorInfo(e));

        /// <summary>
        /// For example, an InvalidOperationException with message "x" becomes
        /// ErrorInfo("InvalidOperationException", "x"), while an ErrorInfo passes through as it is.
        /// </summary>
        protected static ErrorInfo ToErrorInfo(Exception e) => e as ErrorInfo ?? new ErrorInfo(e.GetType().Name, e.Message);
    }

    public class Result<T> : Result
    {
        public T Value { get; private set; }

        public static Result<T> Success(T value) => new Result<T> { succeeded = true, Value = value };
        /// <summary>
        /// new hides the base factories so that calls through Result&lt;T&gt; return the typed
        /// result rather than a plain Result.
        /// </summary>
        public new static Result<T> PassError(ErrorInfo error) => new Result<T> { errorInfo = error };
        public new static Result<T> ProcessException(string message) => PassError(new ErrorInfo(message));
        public new static Result<T> ProcessException(Exception e) => PassError(ToErrorInfo(e));
    }

    /// <summary>
    /// The answer of one REST operation: the parsed value on success, else the server's error.
    /// </summary>
    public class Oper<T>
    {
        public bool succeeded { get; private set; }
        public ErrorInfo errorInfo { get; private set; }
        public T Value { get; private set; }

        public bool Ok(out ErrorInfo error)
        {
            error = errorInfo;
            return succeeded;
        }

        public static Oper<T> Succeeded(T value) => new Oper<T> { succeeded = true, Value = value };
        public static Oper<T> Failed(ErrorInfo error) => new Oper<T> { errorInfo = error };

        /// <summary>
        /// Copies either the value or the error, so callers can return an Oper where a
        /// Result&lt;T&gt; is expected.
        /// </summary>
        public static implicit operator Result<T>(Oper<T> oper) => oper.succeeded ? Result<T>.Success(oper.Value) : Result<T>.PassError(oper.errorInfo);
    }
}

using System;

namespace PlayerIOClient {
    public delegate void Callback();

    public delegate void Callback<T>(T value);

    /// <summary>
    /// What went wrong. A code the server sends that is not named here keeps its number.
    /// </summary>
    public enum ErrorCode {
        GeneralError,
        InternalError,
        NetworkIssue,
        CircularReference,
        ArgumentOutOfRange
    }

    public class PlayerIOError : Exception {
        public readonly ErrorCode ErrorCode;

        public PlayerIOError(ErrorCode errorCode, string message) : base(message) {
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// A failed registration, with what was wrong with each of the fields the user entered.
    /// </summary>
    public class PlayerIORegistrationError : PlayerIOError {
        public readonly string UsernameError;
        public readonly string PasswordError;
        public readonly string EmailError;
        public readonly string CaptchaError;

        public PlayerIORegistrationError(ErrorCode errorCode, string message, string usernameError, string passwordError, string emailError, string captchaError) : base(errorCode, message) {
            UsernameError = usernameError;
            PasswordError = passwordError;
            EmailError = emailError;
            CaptchaError = captchaError;
        }
    }
}

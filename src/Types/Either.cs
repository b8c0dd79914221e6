using System;

namespace Types
{
    /// <summary>
    /// Holds exactly one value: a Left (by convention the error or alternative) or a Right.
    /// Values of either side convert implicitly, so a method can return either one directly.
    /// </summary>
    public sealed class Either<TLeft, TRight>
    {
        private readonly TLeft _left;
        private readonly TRight _right;

        private Either(TLeft left, TRight right, bool isRight)
        {
            _left = left;
            _right = right;
            IsRight = isRight;
        }

        public bool IsRight { get; }

        public bool IsLeft => !IsRight;

        public static Either<TLeft, TRight> FromLeft(TLeft left)
            => new Either<TLeft, TRight>(left, default(TRight), false);

        public static Either<TLeft, TRight> FromRight(TRight right)
            => new Either<TLeft, TRight>(default(TLeft), right, true);

        public static implicit operator Either<TLeft, TRight>(TLeft left) => FromLeft(left);

        public static implicit operator Either<TLeft, TRight>(TRight right) => FromRight(right);

        /// <summary>
        /// Runs the function of the side that holds the value and returns its result.
        /// </summary>
        public TResult Match<TResult>(Func<TLeft, TResult> left, Func<TRight, TResult> right)
            => IsRight ? right(_right) : left(_left);

        /// <summary>
        /// Same as the Match that returns a value; used where the result is itself a wrapped value.
        /// </summary>
        public TResult FlatMap<TResult>(Func<TLeft, TResult> left, Func<TRight, TResult> right)
            => Match(left, right);

        public void Match(Action<TLeft> left, Action<TRight> right)
        {
            if (IsRight)
                right(_right);
            else
                left(_left);
        }

        public void MatchLeft(Action<TLeft> left)
        {
            if (IsLeft)
                left(_left);
        }

        public void MatchRight(Action<TRight> right)
        {
            if (IsRight)
                right(_right);
        }
    }
}

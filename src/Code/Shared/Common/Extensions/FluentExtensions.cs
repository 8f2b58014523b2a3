using System;

namespace Code.Shared.Common.Extensions
{
    public static class FluentExtensions
    {
        /// <summary>
        /// Applies the action to the object and returns the same object, so calls can be chained.
        /// </summary>
        public static T With<T>(this T self, Action<T> apply)
        {
            apply(self);
            return self;
        }

        /// <summary>
        /// Applies the action only when the condition holds; returns the object either way.
        /// </summary>
        public static T With<T>(this T self, Action<T> apply, bool when)
        {
            if (when)
                apply(self);

            return self;
        }
    }
}

using System;
using QFramework;

namespace QFramework
{
    public static class IUIDataExtension
    {
        /// <summary>
        /// Init properties in the form of action.
        /// </summary>
        public static T Init<T>(this T self, Action<T> action)
        {
            // Returns the same instance so the call can close an allocation expression.
            action.InvokeGracefully(self);
            return self;
        }
    }
}

/*
 * Pulls the PropertyInfo out of a lambda such as x => x._MyID, giving a property's metadata
 * without naming it in a string.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace evlero
{

    public static class PropertyHelper<T>
    {
        public static PropertyInfo GetProperty<TValue>(Expression<Func<T, TValue>> selector)
        {
            Expression body = selector;
            if (body is LambdaExpression)
            {
                body = ((LambdaExpression)body).Body;
            }
            // Only a member-access body is accepted; any other body, such as a method call, throws
            // InvalidOperationException.
            switch (body.NodeType)
            {
                case ExpressionType.MemberAccess:
                    return (PropertyInfo)((MemberExpression)body).Member;
                default:
                    throw new InvalidOperationException();
            }
        }


    }

}

/*
 * Turns a MethodInfo into a compiled late-bound delegate that takes a target object and an object
 * array, and caches one delegate per MethodInfo so that usually only one compilation happens.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Ixledor.Common.Lib.Extensions
{
    public static class MethodInfoExtension
    {
        private static readonly ConcurrentDictionary<MethodInfo, LateBoundMethod> DelegateCache = new ConcurrentDictionary<MethodInfo, LateBoundMethod>();


        public static LateBoundMethod CreateDelegate(this MethodInfo method)
        {
            if (DelegateCache.TryGetValue(method, out LateBoundMethod result))
                return result;

            ParameterExpression instanceParameter = Expression.Parameter(typeof(object), "target");
            ParameterExpression argumentsParameter = Expression.Parameter(typeof(object[]), "arguments");

            // The lambda casts the target to the declaring type, calls the method with the
            // converted arguments and boxes the result to object.
            result = Expression.Lambda<LateBoundMethod>(
                Expression.Convert(
                    Expression.Call(Expression.Convert(instanceParameter, method.DeclaringType), method, CreateParameterExpressions(method, argumentsParameter)), typeof(object)), instanceParameter, argumentsParameter).Compile();

            // If two threads miss the cache at the same time, both compile. TryAdd keeps the first
            // delegate, while each caller returns its own.
            DelegateCache.TryAdd(method, result);

            return result;
        }

        private static Expression[] CreateParameterExpressions(MethodInfo method, Expression argumentsParameter)
        {
            // The parameter at position i reads arguments[i] and converts it to its declared type.
            // For (int a, string b), the call gets (int)arguments[0] and (string)arguments[1].
            IEnumerable<Expression> expressions = method.GetParameters().Select((ParameterInfo parameter, int index) =>
                    Expression.Convert(
                        Expression.ArrayIndex(argumentsParameter, Expression.Constant(index)), parameter.ParameterType)
                )
            .Cast<Expression>();

            return expressions.ToArray();
        }
    }  
}

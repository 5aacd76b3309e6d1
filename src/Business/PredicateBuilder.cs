/*
 * Builds LINQ boolean expression trees from smaller predicates. True and False give starting
 * values for chains of And and Or. Each combinator calls the second lambda with the first lambda's
 * parameters, so the result stays a single-parameter lambda.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace QuaraDor.Business {
    public static class PredicateBuilder {
        /// <summary>
        /// Start And chains from True and Or chains from False, so the start value does not change
        /// the result, e.g. False().Or(p) behaves like p.
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T> (this Expression<Func<T, bool>> expression1,
            Expression<Func<T, bool>> expression2) {
            var invokedExpression = Expression.Invoke (expression2, expression1.Parameters
                .Cast<Expression>());
            // OrElse short-circuits, so expression2 is evaluated only when expression1 is false.
            return Expression.Lambda<Func<T, bool>>
                (Expression.OrElse (expression1.Body, invokedExpression), expression1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T> (this Expression<Func<T, bool>> expression1,
            Expression<Func<T, bool>> expression2) {
            var invokedExpression = Expression.Invoke (expression2, expression1.Parameters
                .Cast<Expression>());
            // AndAlso evaluates expression2 only when expression1 is true.
            return Expression.Lambda<Func<T, bool>>
                (Expression.AndAlso (expression1.Body, invokedExpression), expression1.Parameters);
        }
    }
}

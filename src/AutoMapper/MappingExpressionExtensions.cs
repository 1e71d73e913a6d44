/*
 * Adds a fluent helper that tells AutoMapper to ignore every destination member not configured in
 * the chain, then returns the same expression.
 */
using AutoMapper;

namespace CORE.BackOffice.UI.AutoMapper
{
    public static class MappingExpressionExtensions
    {
        public static IMappingExpression<TSource, TDest> IgnoreAllUnmapped<TSource, TDest>(
            this IMappingExpression<TSource, TDest> expression)
        {
            expression.ForAllOtherMembers(opt => opt.Ignore());
            return expression;
        }
    }
}

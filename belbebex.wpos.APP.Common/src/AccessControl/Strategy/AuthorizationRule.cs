/*
 * Base for authorization rules: subclasses implement Run to write a boolean into the variant, and
 * Apply returns that boolean. Static helpers build Or, And and IsDateTime rules.
 */
using belbebex.wpos.App.Common.Strategy;

namespace belbebex.wpos.App.Common.AccessControl.Strategy
{
    abstract class AuthorizationRule : BaseRule
    {
        abstract internal void Run(AuthorizationContext facts, AuthorizationVariant result);

        public override bool Apply(IRuleContext facts, IVariant result)
        {
            // The casts use as, so facts or results of another type reach Run as null.
            this.Run(facts as AuthorizationContext, result as AuthorizationVariant);
            if (result.GetBoolean())
            {
                return true;
            }
            return false;
        }
        internal static IRules Or(IRules[] rules)
        {
            return new OrRule(rules);
        }
        internal static IRules And(IRules[] rules)
        {
            return new AndRule(rules);
        }
        internal static IRules IsDateTime()
        {
            return new belbebex.wpos.App.Common.AccessControl.Strategy.IsDateTime();
        }
    }
}

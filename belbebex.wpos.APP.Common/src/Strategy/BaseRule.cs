/*
 * Base for rules, with combinators that wrap rules into ThenRule, AndRule, OrRule and NotRule
 * objects.
 */
namespace belbebex.wpos.App.Common.Strategy
{
    public abstract class BaseRule : IRules
    {
        public abstract bool Apply(IRuleContext facts, IVariant result);

        public virtual IRules Then(IRules rule)
        {
            return new ThenRule(this, rule);
        }
        public virtual IRules And(IRules rule)
        {
            return new AndRule(new IRules[] { this, rule });
        }
        public virtual IRules And(IRules[] rules)
        {
            // The array gets one extra slot so this rule sits first: two rules in gives three,
            // with this at index 0. A null array throws on Length.
            IRules[] all = new IRules[rules.Length + 1];
            all[0] = this;
            rules.CopyTo(all, 1);
            return new AndRule(all);
        }
        public virtual IRules Or(IRules rule)
        {
            return new OrRule(new IRules[] { this, rule });
        }
        public virtual IRules Not(IRules rule)
        {
            return new NotRule(rule);
        }
    }
}
